/*
 * Static helpers for a Windows Forms program: message boxes, trace output, file-type registration
 * in the registry, loading every sheet of an Excel workbook into a DataSet through the Jet OLE DB
 * provider, opening a document through ShellExecuteEx, removing assemblies from the GAC by file
 * name, and parsing enums. ShellLink creates a shortcut file by driving the shell link COM object
 * through the IShellLinkW declaration below and IPersistFile. No state is shared between calls.
 * Registry failures are turned into a false result and a trace line by HandleRegistryException.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.EnterpriseServices.Internal;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;

namespace DRARODOR
{
    /// <summary>
    /// Util 메소드를 제공합니다.
    /// </summary>
    public class Util
    {
        #region -------------------- Shell Execute --------------------

        /// <summary>
        /// SetLastError lets the parameterless Win32Exception in ShellExecute pick up the error
        /// code left by this call.
        /// </summary>
        [DllImport("shell32.dll", SetLastError=true)]
        private static extern bool ShellExecuteEx(ref ShellExecuteInfo lpExecInfo);

        private const uint SW_NORMAL = 1;

        /// <summary>
        /// Fields are laid out in declaration order, so their sequence and types must match the
        /// native structure that ShellExecuteEx reads.
        /// </summary>
        [Serializable]
        private struct ShellExecuteInfo
        {
            #region Member Variables

            /// <summary>
            /// Must hold the marshaled size of the whole structure, which ShellExecute sets from
            /// Marshal.SizeOf before the call.
            /// </summary>
            public int Size;
            /// <summary>
            /// Left at zero by ShellExecute, so no extra behaviour flags are requested.
            /// </summary>
            public uint Mask;
            public IntPtr hwnd;
            public string Verb;
            public string File;
            public string Parameters;
            public string Directory;
            public uint Show;
            public IntPtr InstApp;
            public IntPtr IDList;
            public string Class;
            public IntPtr hkeyClass;
            public uint HotKey;
            public IntPtr Icon;
            public IntPtr Monitor;

            #endregion
        }

        #endregion

        /// <summary>
        /// 정보창을 출력합니다.
        /// </summary>
        /// <param name="message">정보 문자열</param>
        public static void InfoMessage(string message)
        {
            // Blocks until the user presses OK.
            MessageBox.Show(message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 선택창을 출력합니다.
        /// </summary>
        /// <param name="message">선택 문자열</param>
        /// <returns>DialogResult</returns>
        public static DialogResult YesNoMessage(string message)
        {
            // Returns DialogResult.Yes or DialogResult.No, because only those two buttons are
            // offered.
            return MessageBox.Show(message, "선택", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Trace에 문자열을 출력합니다.
        /// </summary>
        /// <param name="message">문자열</param>
        public static void TraceWriteLine(string message)
        {
            // Output goes to whatever listeners are configured for Trace; registry failures are
            // reported this way.
            Trace.WriteLine(message);
        }

        /// <summary>
        /// 특정 확장자를 현재 어플리케이션에 등록합니다.
        /// </summary>
        /// <param name="fileExtension">파일 확장자</param>
        /// <param name="progId">등록할 프로그램 식별자</param>
        /// <param name="typeDisplayName">표시될 타입 이름</param>
        /// <returns>
        /// 성공 여부
        /// </returns>
        public static bool RegisterFileType(string fileExtension, string progId, string typeDisplayName)
        {
            // Writes five keys under HKEY_CLASSES_ROOT in turn. The listed exceptions end the
            // method with false, but keys already written stay in place, and any other exception
            // type propagates to the caller.
            try
            {
                // The extension is expected without its dot: "abc" gives the key ".abc", while
                // ".abc" would give "..abc".
                string extensionKey = string.Format(CultureInfo.InvariantCulture, @".{0}", fileExtension);
                using (RegistryKey registryKey = Registry.ClassesRoot.CreateSubKey(extensionKey))
                {
                    // A null name sets the key's default value, here linking the extension to
                    // progId.
                    registryKey.SetValue(null, progId);
                }

                using (RegistryKey registryKey = Registry.ClassesRoot.CreateSubKey(progId))
                {
                    registryKey.SetValue(null, typeDisplayName);
                }

                using (RegistryKey registryKey = Registry.ClassesRoot.CreateSubKey(progId + @"\DefaultIcon"))
                {
                    // The ",0" suffix selects the first icon resource inside the running
                    // executable.
                    registryKey.SetValue(null, System.Windows.Forms.Application.ExecutablePath + ",0");
                }

                string executableKey = progId + @"\shell\open\command";
                using (RegistryKey registryKey = Registry.ClassesRoot.CreateSubKey(executableKey))
                {
                    // Explorer substitutes the opened file's path for %1, so the program receives
                    // it as its first argument, e.g. App.exe "C:\doc.abc".
                    registryKey.SetValue(null, System.Windows.Forms.Application.ExecutablePath + @" ""%1""");
                }

                // Uses only the executable's file name, e.g. Applications\App.exe\shell.
                string applicationKey = @"Applications\" + new FileInfo(System.Windows.Forms.Application.ExecutablePath).Name + @"\shell";
                using (RegistryKey registryKey = Registry.ClassesRoot.CreateSubKey(applicationKey))
                {
                    registryKey.SetValue("FriendlyCache", System.Windows.Forms.Application.ProductName);
                }
            }
            catch(ArgumentNullException argumentNullException)
            {
                // ArgumentNullException derives from ArgumentException, so it has to be caught
                // before the ArgumentException clause to reach its own handler.
                return HandleRegistryException(argumentNullException);
            }
            catch(System.Security.SecurityException securityException)
            {
                return HandleRegistryException(securityException);
            }
            catch(ArgumentException argumentException)
            {
                return HandleRegistryException(argumentException);
            }
            catch(ObjectDisposedException objectDisposedException)
            {
                return HandleRegistryException(objectDisposedException);
            }
            catch(UnauthorizedAccessException unauthorizedAccessException)
            {
                return HandleRegistryException(unauthorizedAccessException);
            }

            // Reached only when all five keys were written without an exception.
            return true;
        }

        /// <summary>
        /// Returns false so that each catch clause can return its result directly.
        /// </summary>
        private static bool HandleRegistryException(System.Exception ex)
        {
            TraceWriteLine("레지스트리 등록 실패: " + ex.Message);

            return false;
        }

        /// <summary>
        /// 엑셀 파일을 데이터 셋에 읽어 들입니다.
        /// </summary>
        /// <param name="filePath">파일 경로</param>
        /// <param name="targetSet">대상 DataSet</param>
        /// <returns>
        /// 성공여부 
        /// </returns>
        public static bool ReadExcelFile(string filePath, DataSet targetSet)
        {
            if (targetSet == null)
            {
                // Thrown before the try block, so a null DataSet propagates to the caller instead
                // of producing false.
                throw new ArgumentNullException("대상 데이터 셋이 널 입니다.");
            }

            // Declared outside the try so the finally block can close it whichever way the method
            // leaves.
            OleDbConnection oleDbConnection = null;
            try
            {
                OleDbConnectionStringBuilder connectionStringBuilder = new OleDbConnectionStringBuilder();
                connectionStringBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
                connectionStringBuilder.DataSource = filePath;
                // The Excel 8.0 extended property makes the Jet provider treat the file as a
                // workbook whose sheets are tables.
                connectionStringBuilder["Extended Properties"] = "Excel 8.0";
                string connectionString = connectionStringBuilder.ConnectionString;
                oleDbConnection = new OleDbConnection(connectionString);
                oleDbConnection.Open();
                // The restriction array filters on catalog, schema, table name and table type, so
                // only entries of type "Table" are returned, one row per sheet.
                DataTable sheetTable = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "Table"});

                for (int sheetIndex = 0; sheetIndex < sheetTable.Rows.Count; sheetIndex++)
                {
                    OleDbCommand oleDbCommand = new OleDbCommand();
                    oleDbCommand.Connection = oleDbConnection;

                    OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();

                    string sheetName = sheetTable.Rows[sheetIndex]["Table_Name"].ToString();
                    oleDbCommand.CommandText = "Select * From [" + sheetName + "]";
                    oleDbDataAdapter.SelectCommand = oleDbCommand;

                    DataSet newDataSet = new DataSet();
                    // Fills a fresh DataSet so that Tables[0] is exactly this sheet's data.
                    oleDbDataAdapter.Fill(newDataSet, sheetName);

                    // A DataTable can belong to only one DataSet, so a copy is added to targetSet
                    // rather than the filled table.
                    DataTable ndataTable = newDataSet.Tables[0].Copy();
                    // Drops the last character of the name, e.g. "Sheet1$" becomes "Sheet1". A
                    // duplicate name in targetSet throws, which ends in false.
                    ndataTable.TableName = sheetName.Remove(sheetName.Length - 1, 1);
                    targetSet.Tables.Add(ndataTable);

                    oleDbDataAdapter.Dispose();
                    oleDbCommand.Dispose();
                    newDataSet.Dispose();
                }

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // Null when the failure happened before the connection object was created.
                if (oleDbConnection != null)
                {
                    oleDbConnection.Close();
                    oleDbConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// 지정된 경로(File path)의 문서를 실행합니다.
        /// </summary>
        /// <param name="file">경로</param>
        public static void ShellExecute(string file)
        {
            // File.Exists is false for directories and missing paths, so only existing files reach
            // the shell.
            if (!File.Exists(file))
            {
                throw new IOException("파일이 존재하지 않습니다.");
            }

            ShellExecuteInfo executeInfo = new ShellExecuteInfo();
            // Size has to be set before the call, from the marshaled layout and not the managed
            // one.
            executeInfo.Size = Marshal.SizeOf(executeInfo);
            executeInfo.Verb = "open";
            executeInfo.File = file;
            executeInfo.Show = SW_NORMAL;

            bool result = ShellExecuteEx(ref executeInfo);
            if (!result)
            {
                // The exception carries the error code recorded by ShellExecuteEx.
                throw new Win32Exception();
            }
        }

        /// <summary>
        /// GAC 어셈블리 캐쉬에서 키와 같은 어셈블리를 모두 삭제합니다.
        /// </summary>
        /// <param name="assemblykey"></param>
        public static void GacRemove(string assemblykey)
        {
            // Removes every match found; when none match, nothing happens.
            var assemblys = GetGacAssemblyPath(assemblykey);

            Publish _Publish = new Publish();
            foreach (var item in assemblys)
                _Publish.GacRemove(item);
        }

        private static string[] GetGacAssemblyPath(string key)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

            // Searches every subfolder of this fixed folder. The == comparison is case-sensitive,
            // so key "Foo" matches Foo.dll but not foo.dll. An unreadable subfolder makes GetFiles
            // throw.
            foreach (string fileName in System.IO.Directory.GetFiles(@"C:\WINDOWS\assembly", "*.*", SearchOption.AllDirectories))
                if (System.IO.Path.GetFileNameWithoutExtension(fileName) == key)
                    list.Add(fileName);

            return list.ToArray();
        }

        /// <summary>
        /// Enum 형식으로 타입을 변환합니다.
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="text"></param>
        /// <returns></returns>
        public static TEnum EnumParse<TEnum>(string text) where TEnum : struct
        {
            Type enumType = typeof(TEnum);
            // The struct constraint also admits non-enum value types, so enum-ness is checked at
            // run time.
            if (enumType.IsEnum)
            {
                // Accepts member names, numeric strings and comma-separated flag names, matching
                // case-sensitively; text that matches nothing makes Enum.Parse throw.
                return (TEnum)Enum.Parse(enumType, text);
            }
            else
            {
                throw new System.Exception("Enum Type만 유효합니다.");
            }
        }
    }

    /// <summary>
    /// 바로가기 명령
    /// </summary>
    public class ShellLink
    {
        /// <summary>        
        /// 파일의 바로가기 생성        
        /// </summary>        
        /// <param name="filePath">파일 경로</param>        
        /// <param name="lnkPath">링크파일 경로</param>        
        public static void Create(string filePath, string lnkPath)
        {
            // Resolve the CLSID for ShellLink

            System.Type shellLinkType = System.Type.GetTypeFromCLSID(
                new Guid("00021401-0000-0000-C000-000000000046"), true);

            // Get a new instance of the ShellLink class

            IShellLinkW ShellLink = Activator.CreateInstance(shellLinkType) as IShellLinkW;

            // Set the path of the link to the .exe file

            ShellLink.SetPath(filePath);

            // Hold the instance in it's IPersistFile form

            IPersistFile ShellLinkFile = (object)ShellLink as IPersistFile;

            // Save the link to the disk

            ShellLinkFile.Save(lnkPath, true);

            // ShellLink and ShellLinkFile refer to the same COM wrapper, so this single release
            // covers both.
            Marshal.ReleaseComObject(ShellLink);
        }
    }

    /// <summary>
    /// Bit values that can be combined, passed to IShellLinkW.GetPath to choose the form of the
    /// returned path.
    /// </summary>
    [Flags]
    internal enum SLGP_FLAGS
    {
        SLGP_SHORTPATH = 0x1,
        SLGP_UNCPRIORITY = 0x2,
        SLGP_RAWPATH = 0x4
    }

    /// <summary>
    /// For an IUnknown-based COM import, each method maps to a vtable slot by declaration order, so
    /// methods must not be reordered, removed or inserted even though Create only calls SetPath.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("000214F9-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IShellLinkW
    {
        /// <summary>
        /// The caller supplies a StringBuilder whose capacity should be at least cchMaxPath
        /// characters for the returned wide-character path.
        /// </summary>
        void GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cchMaxPath, IntPtr pfd, SLGP_FLAGS fFlags);
        void GetIDList(out IntPtr ppidl);
        void SetIDList(IntPtr pidl);
        void GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszName, int cchMaxName);
        void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);
        void GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszDir, int cchMaxPath);
        void SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);
        void GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszArgs, int cchMaxPath);
        void SetArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);
        void GetHotkey(out short pwHotkey);
        void SetHotkey(short wHotkey);
        void GetShowCmd(out int piShowCmd);
        void SetShowCmd(int iShowCmd);
        void GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszIconPath, int cchIconPath, out int piIcon);
        void SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, int iIcon);
        void SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string pszPathRel, int dwReserved);
        void Resolve(IntPtr hwnd, int fFlags);
        /// <summary>
        /// Called by ShellLink.Create to set the target that the saved shortcut points to.
        /// </summary>
        void SetPath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);
    }

    /// <summary>
    /// Declared separately from the IPersistFile from ComTypes that ShellLink.Create uses.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("0000010C-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IPersist
    {
        /// <summary>
        /// PreserveSig keeps the native signature, so no failure HRESULT is turned into an
        /// exception for this call.
        /// </summary>
        [PreserveSig()]
        void GetClassID(out Guid pClassID);
    }
}
