namespace COSFIM.IO
{
    /// <summary>
    /// 채널 분석을 위한 Anony 객체
    /// </summary>
    public struct CHA_QData
    {
        private double totalRainfall;
        private double channel;
        private double channelRate;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="totalRainfall"> 누가 강우량 </param>
        /// <param name="channel"> 직속 유출량 </param>
        /// <param name="channelRate"> 하도 유출량 </param>
        public CHA_QData(double totalRainfall, double channel, double channelRate)
        {
            this.totalRainfall = totalRainfall;
            this.channel = channel;
            this.channelRate = channelRate;
        }

        public double TotalRainFall
        {
            get { return totalRainfall; }
            set { totalRainfall = value; }
        }

        public double Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        public double ChannelRate
        {
            get { return channelRate; }
            set { channelRate = value; }
        }
    }
}
