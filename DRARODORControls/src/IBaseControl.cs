namespace DRARODOR.Controls
{
    /// <summary>
    /// 라이브러리 컨트롤 표시 인터페이스. DefaultControlEditor 가 속성 편집 대상으로 받는다.
    /// </summary>
    public interface IBaseControl
    {
    }
}
