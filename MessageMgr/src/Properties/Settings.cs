using System.Configuration;

namespace COSFIMSimulatorAdmin.Properties
{
    /// <summary>
    /// 사용자별 설정: 메시지 파일(message.txt)을 저장하고 불러온 폴더
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// 설정 인스턴스
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// 메시지 파일 폴더
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string messageSaveFolder
        {
            get { return (string)this["messageSaveFolder"]; }
            set { this["messageSaveFolder"] = value; }
        }
    }
}
