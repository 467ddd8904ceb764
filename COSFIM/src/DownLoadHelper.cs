using System;
using System.ComponentModel;
using System.Net;

namespace COSFIM
{
    /// <summary>
    /// 한 주소의 파일을 내려받습니다 (WebClient).
    /// </summary>
    public class DownLoadHelper : IDisposable
    {
        #region 필드
        private readonly string url;
        private readonly WebClient client = new WebClient();
        #endregion

        #region 이벤트
        /// <summary>
        /// DownLoadAsync 가 끝나면 (실패해도) 발생합니다. sender 는 이 DownLoadHelper 입니다.
        /// </summary>
        public event EventHandler DownloadCompleted;
        #endregion

        #region 생성자
        /// <summary>
        /// 내려받을 주소로 만듭니다.
        /// </summary>
        /// <param name="url">파일 주소</param>
        public DownLoadHelper(string url)
        {
            this.url = url;
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(Client_DownloadFileCompleted);
        }
        #endregion

        #region 메서드
        /// <summary>
        /// 파일을 내려받아 fileName 에 씁니다. 끝날 때까지 기다립니다.
        /// </summary>
        /// <param name="fileName">저장할 파일</param>
        public void DownLoad(string fileName)
        {
            client.DownloadFile(url, fileName);
        }

        /// <summary>
        /// 파일을 fileName 으로 내려받기 시작하고 바로 돌아옵니다. 끝나면 DownloadCompleted 가 발생합니다.
        /// </summary>
        /// <param name="fileName">저장할 파일</param>
        public void DownLoadAsync(string fileName)
        {
            client.DownloadFileAsync(new Uri(url), fileName);
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (DownloadCompleted != null)
                DownloadCompleted(this, EventArgs.Empty);
        }

        /// <summary>
        /// WebClient 를 닫습니다.
        /// </summary>
        public void Dispose()
        {
            client.Dispose();
        }
        #endregion
    }
}
