using System;
using System.Collections;

namespace COSFIM.Provider
{
    /// <summary>
    /// COSFIM Provider의 DataSource 목록입니다.
    /// </summary>
    [Serializable()]
    public class DataSourceList : System.Collections.IEnumerable
    {
        /// <summary>
        /// Non-generic store. Add takes only DataSource, but null can be added.
        /// </summary>
        private ArrayList list = new ArrayList();

        #region 생성자

        /// <summary>
        /// COSFIM Provider의 DataSource 목록 클래스의 인스턴스를 초기화 합니다.
        /// </summary>
        public DataSourceList()
        {

        }

        #endregion

        /// <summary>
        /// 지정된 정보를 가진 DataSource 클래스를 리스트에 추가합니다.
        /// </summary>
        /// <param name="data">추가할 DataSource 클래스 인스턴스</param>
        public void Add(DataSource data)
        {
            list.Add(data);
        }

        /// <summary>
        /// 지정된 인덱스에 있는 DataSource 클래스를 리스트에서 삭제합니다.
        /// </summary>
        /// <param name="index">삭제할 인덱스</param>
        public void Remove(int index)
        {
            list.RemoveAt(index);
        }

        /// <summary>
        /// 지정된 인덱스에 있는 DataSource 정보입니다.
        /// </summary>
        /// <param name="index">정보를 가져올 인덱스</param>
        /// <returns>DataSource 정보</returns>
        public DataSource this [int index]
        {
            get
            {
                // An out-of-range index throws; a null entry comes back as null.
                return list[index] as DataSource;
            }
        }

        public int Count
        {
            get
            {
                return list.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

    }

	/// <summary>
	/// COSFIM Provider의 DataSource 정보입니다.
	/// </summary>
	[Serializable()]
	public class DataSource
	{
		[NonSerialized()]
		const int key = 2;

		/// <summary>
		/// The defaults are empty strings, which decode to empty.
		/// </summary>
		string serviceName = string.Empty;
		string serviceID = string.Empty;
		string serviceIP = string.Empty;
		string servicePWD = string.Empty;

        #region 생성자

        /// <summary>
        /// ServiceName, serviceID, serviceIP, Password가 모두 빈 문자열인 DataSource 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        public DataSource()
        {

        }

        /// <summary>
        /// 지정된 정보를 가진 DataSource 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="serviceName">서비스명</param>
        /// <param name="serviceID">서비스ID</param>
        /// <param name="serviceIP">서비스IP</param>
        /// <param name="servicePWD">서비스비밀번호</param>
        public DataSource(string serviceName, string serviceID,string serviceIP,string servicePWD)
        {
            ServiceName = serviceName;
            ServiceID = serviceID;
            ServiceIP = serviceIP;
            ServicePWD = servicePWD;
        }

        #endregion

		/// <summary>
		/// 지정한 현재 인스턴스에 대한 복사본을 새로 만듭니다.
		/// </summary>
		/// <returns>복사된 객체</returns>
		public DataSource Clone()
		{
			// Copies through the public properties, so each field decodes and re-encodes to the
			// same stored text.
			DataSource clone = new DataSource(ServiceName, ServiceID, ServiceIP, ServicePWD);
			return clone;
		}

		/// <summary>
		/// Shifts each char by its position plus key, and Decript reverses it. With key 2, the char
		/// at index 0 rises by 2 and the one at index 3 by 5. The fields hold only shifted text, so
		/// serialized files store shifted values. Changing key or the shift misreads existing
		/// files.
		/// </summary>
		string Encript(string value)
		{
			char[] c = value.ToCharArray();

			for (int i = 0; i < c.Length; i++)
				c[i] = (char)(c[i] + i + key);

			string result = new string(c);

			return result;
		}

		string Decript(string value)
		{
			char[] c = value.ToCharArray();

			for (int i = 0; i < c.Length; i++)
				c[i] = (char)(c[i] - i - key);

			string result = new string(c);

			return result;
		}

        /// <summary>
        /// Every getter decodes and every setter encodes; setting null throws.
        /// </summary>
        public string ServiceName
		{
			get
			{
				return Decript(serviceName);
			}
			set
			{
                serviceName = Encript(value);
			}
		}

		public string ServiceID
		{
			get
			{
				return Decript(serviceID);
			}
			set
			{
				serviceID = Encript(value);
			}
		}

		public string ServiceIP
		{
			get
			{
				return Decript(serviceIP);
			}
			set
			{
				serviceIP = Encript(value);
			}
		}

		public string ServicePWD
		{
			get
			{
				return Decript(servicePWD);
			}
			set
			{
				servicePWD = Encript(value);
			}
		}

	}
}
