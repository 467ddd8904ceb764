namespace DRARODOR.Data
{
    /// <summary>
    /// 폼과 컨트롤이 인덱서로 주고받는 데이터 객체 표시 인터페이스
    /// </summary>
    public interface IDataObject
    {
    }
}
