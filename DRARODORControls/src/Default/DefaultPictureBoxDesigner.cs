namespace DRARODOR.Controls.Default
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    /// <summary>
    /// DefaultPictureBox 의 디자이너. 디자이너 동사 목록에 에디터 동사를 더한다.
    /// </summary>
    public class DefaultPictureBoxDesigner : DefaultControlDesigner
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public DefaultPictureBoxDesigner()
        {
            // 기반 생성자가 호출하는 AddVerbs 는 이 클래스의 재정의이므로 동사 목록이 이미 채워져 있다.
            this.AddVerbs();
        }

        /// <summary>
        /// 정보 동사 뒤에 에디터 동사를 더한다.
        /// </summary>
        protected override void AddVerbs()
        {
            base.AddVerbs();
            this.Verbs.Add(new DesignerVerb("에디터(&E)", new EventHandler(this.OnEdit)));
        }

        private void OnEdit(object sender, EventArgs e)
        {
            DefaultPictureBox component = this.Component as DefaultPictureBox;
            component.ShowEditor((ITypeDescriptorContext) this.GetService(typeof(ITypeDescriptorContext)));
        }
    }
}
