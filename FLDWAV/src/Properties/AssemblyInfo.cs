using System.Runtime.CompilerServices;

// 검사가 내부 형식(OutReader, RepReader, RealSectionSet, River 생성자)을 직접 다룬다.
[assembly: InternalsVisibleTo("COSFIM.Tests")]
