// Stand-in for the tool that wrote C:\COSFIM\GUI\SYSTEMFILE\ServerInfo.txt: the BinaryFormatter
// stream of a COSFIM.Provider.DataSourceList (DataSourceList.cs) as WebServiceProvider reads it,
// written without loading the COSFIMProvider assembly.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace DRARODOR.WebServices
{
    #region 클래스 이름 : ServerInfoWriter
    /// <summary>
    /// ServerInfo.txt (서버 목록) 를 씁니다.
    /// </summary>
    public static class ServerInfoWriter
    {
        private const string ProviderAssembly = "COSFIMProvider, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null";

        /// <summary>
        /// COSFIM.Provider.DataSourceList 와 같은 필드를 가진 목록
        /// </summary>
        [Serializable]
        private class DataSourceList
        {
            public ArrayList list = new ArrayList();
        }

        /// <summary>
        /// COSFIM.Provider.DataSource 와 같은 필드를 가진 항목. 값은 DataSource 처럼 글자마다 (i + 2) 를 더해 저장합니다.
        /// </summary>
        [Serializable]
        private class DataSource
        {
            public string serviceName;
            public string serviceID;
            public string serviceIP;
            public string servicePWD;

            public DataSource(string name, string id, string ip, string password)
            {
                serviceName = Encript(name);
                serviceID = Encript(id);
                serviceIP = Encript(ip);
                servicePWD = Encript(password);
            }

            private static string Encript(string value)
            {
                char[] c = value.ToCharArray();

                for (int i = 0; i < c.Length; i++)
                    c[i] = (char)(c[i] + i + 2);

                return new string(c);
            }
        }

        /// <summary>
        /// 위 두 형식을 COSFIMProvider 어셈블리의 COSFIM.Provider 형식 이름으로 기록합니다.
        /// </summary>
        private class ProviderBinder : SerializationBinder
        {
            public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                if (serializedType == typeof(DataSourceList) || serializedType == typeof(DataSource))
                {
                    assemblyName = ProviderAssembly;
                    typeName = "COSFIM.Provider." + serializedType.Name;
                }
                else
                {
                    assemblyName = null;
                    typeName = null;
                }
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                return null;
            }
        }

        #region 메서드 : Write(string path, string serviceIP)
        /// <summary>
        /// 두 항목이 모두 지정된 서버를 가리키는 서버 목록을 씁니다 (WebServiceProvider 는 1번 항목을 씀).
        /// </summary>
        /// <param name="path">ServerInfo.txt 경로</param>
        /// <param name="serviceIP">서버 주소 (예: 127.0.0.1:18080)</param>
        public static void Write(string path, string serviceIP)
        {
            DataSourceList list = new DataSourceList();
            list.list.Add(new DataSource("COSFIM", "cosfim", serviceIP, string.Empty));
            list.list.Add(new DataSource("COSFIM", "cosfim", serviceIP, string.Empty));

            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new ProviderBinder();

            using (FileStream stream = new FileStream(path, FileMode.Create))
                formatter.Serialize(stream, list);
        }
        #endregion
    }
    #endregion
}
