namespace FLDWAV.Controls
{
    using FLDWAV.Data;

    /// <summary>
    /// 실측 단면 (<see cref="IRealSection"/>) 편집기입니다. 표의 0 열은 표고 (HS), 1 열은 거리 (BS) 이고,
    /// 그래프는 BS 를 X, HS 를 Y 로 그립니다 (<see cref="SectionEditor{T}"/> 의 기본 동작).
    /// </summary>
    internal class RealSectionEditor : SectionEditor<IRealSection>
    {
        public RealSectionEditor()
        {
            Sheet.ActiveSheet.Columns[0].Label = "HS";
            Sheet.ActiveSheet.Columns[1].Label = "BS";
            Chart.Legend.Visible = false;
        }
    }
}
