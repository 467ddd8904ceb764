namespace DRARODOR
{
    #region Using Directives
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Soap;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Serialization;
    #endregion

    /// <summary>
    ///     Serialization 클래스 입니다.
    /// </summary>
    public class Serialization
    {
        /// <summary>
        ///     이 클래스에서 사용하는 Event Handler 입니다.
        /// </summary>
        public delegate void SerializeHandler(object sender, SerializeArgs e);

        /// <summary>
        ///     SerializationType 열거형 입니다.
        /// </summary>
        public enum SerializationType
        {
            Soap, Binary
        }

        /// <summary>
        /// Object holds the graph about to be written, or the object just read back.
        /// </summary>
        public class SerializeArgs : EventArgs
        {
            private string fileName;
            private object obj;

            public SerializeArgs(string fileName, object obj)
            {
                this.fileName = fileName;
                this.obj = obj;
            }

            public string FileName
            {
                get
                {
                    return fileName;
                }
            }

            public object Object
            {
                get
                {
                    return obj;
                }
            }
        }

        /// <summary>
        ///     DeSerialize가 종료 되면 발생 합니다.
        /// </summary>
        [Description("DeSerialize가 종료 되면 발생 합니다.")]
        public event SerializeHandler DeSerialized;
        /// <summary>
        ///     Serialize가 시작 되면 발생 합니다.
        /// </summary>
        [Description("Serialize가 시작 되면 발생 합니다.")]
        public event SerializeHandler Serializing;

        /// <summary>
        /// The formatter is chosen once in the constructor and reused for every call on this
        /// instance.
        /// </summary>
        private IFormatter formatter;

        /// <summary>
        ///     Serialization 클래스 입니다.
        /// </summary>
        /// <param name="type">
        ///     SerializationType 열거형.
        /// </param>
        public Serialization(SerializationType type)
        {
            switch (type)
            {
                case SerializationType.Binary:
                    formatter = new BinaryFormatter();
                    break;
                case SerializationType.Soap:
                    formatter = new SoapFormatter();
                    break;
            }
        }

        /// <summary>
        ///     객체 직렬화
        /// </summary>
        /// <param name="path">
        ///     저장 될 파일 경로
        /// </param>
        /// <param name="graph">
        ///     객체
        /// </param>
        public void Serialize(string path, object graph)
        {
            // FileMode.Create truncates an existing file before the handler or formatter runs, so
            // a failed serialization leaves the file empty or partly written.
            FileStream st = new FileStream(path, FileMode.Create);

            try
            {
                // The handler runs before any bytes are written, and the stream is still closed if
                // it throws.
                if (Serializing != null)
                {
                    Serializing(this, new SerializeArgs(path, graph));
                }

                // 직렬화
                formatter.Serialize(st, graph);
            }
            catch (SerializationException e)
            {
                throw e;
            }
            finally
            {
                st.Close();
            }
        }
        /// <summary>
        ///     객체 역직렬화
        /// </summary>
        /// <param name="path">
        ///     Serializetion된 파일의 경로
        /// </param>
        /// <returns>
        ///     객체
        /// </returns>
        public object DeSerialize(string path)
        {
            // A missing file throws here, before the try block, so there is no stream to close.
            FileStream st = new FileStream(path, FileMode.Open);
            object obj = null;

            try
            {
                // 역직렬화
                obj = formatter.Deserialize(st);
            }
            catch (SerializationException ex)
            {
                throw ex;
            }
            finally
            {
                st.Close();
            }

            // This is raised only after deserialization succeeded and the stream is closed, so a
            // handler may reopen the same file.
            if (DeSerialized != null)
            {
                DeSerialized(this, new SerializeArgs(path, obj));
            }

            return obj;
        }
    }
}
