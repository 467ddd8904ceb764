/*
 * Writes the model's option files for a river set into a work directory. For a single water system
 * it writes the N-dam options and an MF option file per data set, and in connection mode it also
 * writes the BACUS input and, in scenario mode, the scenario file. For multiple water systems it
 * writes the N-dam options with Normal mode and one option set per order entry. SubOptSave writes
 * or deletes the ALPA, BAOBS and BASEFL companion files according to each data set's flags.
 * Progress goes out through the FileWrite event.
 */
using System;
using System.Diagnostics;
using System.IO;
using COSFIM.Data;
using COSFIM.IO;
using COSFIM.Provider;

namespace COSFIM.Process
{
    public class ProcessWriter
    {
        private RiverSet riverSet;
        private BaseProvider connector;
        /// <summary>
        /// This field is set only by Write(string), and SubOptSave builds its paths from it, so
        /// SubOptSave depends on Write having run first.
        /// </summary>
        private string directory;

        public event EventHandler<FileWriteEventArgs> FileWrite;

        public ProcessWriter(RiverSet riverSet, BaseProvider connector)
        {
            this.riverSet = riverSet;
            this.connector = connector;
        }

        public bool Write()
        {
            return Write("C:\\COSFIM\\WRKSPACE\\");
        }

        public bool Write(string directory)
        {
            // A separator is appended so file names can be concatenated directly. For example,
            // "C:\RUN" becomes "C:\RUN\" and the file becomes "C:\RUN\NDAM.OPT".
            this.directory = directory + "\\";
            // The same args instance is reused for every report in this call, so handlers see its
            // Percent and Text change between events.
            FileWriteEventArgs args = new FileWriteEventArgs("옵션 파일을 생성하고 있습니다.\n", 0);
            OnProgressFileWrite(args);

            if (!riverSet.IsMultiWaterSystem())
            {
                River river = riverSet.CurrentRiver;
                NDamData nData = river.Parent.NData;
                Bacus bacus = river.Bacus;

                try
                {
                    DRARODOR.IO.StreamWriter nDamWriter = new DRARODOR.IO.StreamWriter(this.directory + "NDAM.OPT");
                    nDamWriter.Write(nData.ToString());

                    if (river.IsSingleMode())
                    {
                        SubOptSave(river.CurrentData);
                        args.Percent = 20;
                        args.Text = "옵션 파일의 생성이 완료 되었습니다.\n";
                        OnProgressFileWrite(args);
                    }
                    else
                    {
                        // The H data option file comes first, followed by each dam in index order.
                        SubOptSave(river.HData);
                        for (int damIndex = 0; damIndex < river.DamCount; damIndex++)
                        {
                            SubOptSave(river.Data[damIndex]);
                        }
                        args.Percent = 20;
                        args.Text = "옵션 파일의 생성이 완료 되었습니다.\n";
                        OnProgressFileWrite(args);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("옵션 파일 생성이 실패 했습니다.", ex);
                }

                // BACUS files are written only in connection mode. Their names are prefixed with
                // the H data's file code.
                if (river.IsConnectionMode())
                {
                    DRARODOR.IO.StreamWriter bacusWriter = null;
                    try
                    {
                        bacusWriter = new DRARODOR.IO.StreamWriter(string.Format("{0}{1}BACUS_IN.OPT", this.directory, river.HData.FileCode));
                        bacusWriter.Write(bacus.ToString());

                        if (bacus.Mode == BacusMode.Scenario)
                        {
                            bacusWriter = new DRARODOR.IO.StreamWriter(string.Format("{0}{1}sce.OPT", this.directory, river.HData.FileCode));
                            bacusWriter.Write(river.SecData.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // When a writer already exists, the message names its file and drops the
                        // inner exception. Otherwise the original exception is wrapped.
                        if (bacusWriter != null)
                        {
                            throw new Exception(bacusWriter.FileName + " 파일 생성이 실패 했습니다.");
                        }
                        throw new Exception("옵션파일 생성이 실패 했습니다.", ex);
                    }
                }
            }
            else
            {
                DRARODOR.IO.StreamWriter nDamWriter = new DRARODOR.IO.StreamWriter(this.directory + "NDAM.OPT");
                // The N-dam options are always written in Normal mode. The caller's mode is
                // restored afterwards.
                ImitationMode savedMode = riverSet.NData.Mode;
                riverSet.NData.Mode = ImitationMode.Normal;
                nDamWriter.Write(riverSet.NData.ToString());
                riverSet.NData.Mode = savedMode;

                // Entries without option data are skipped, and the rest are written in order.
                foreach (int order in riverSet.NDANORD)
                {
                    BaseOptionData optionData = riverSet.GetOptionData(order);
                    if (optionData != null)
                    {
                        SubOptSave(optionData);
                    }
                }

                args.Percent = 10;
                args.Text = "옵션 파일의 생성이 완료 되었습니다.\n";
                OnProgressFileWrite(args);
            }

            return true;
        }

        private void OnProgressFileWrite(FileWriteEventArgs args)
        {
            // The handler is copied to a local so a concurrent unsubscribe between the check and
            // the call cannot leave it null.
            EventHandler<FileWriteEventArgs> handler = FileWrite;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// One writer is retargeted through FilePath for each file. When a companion's flag is off,
        /// any existing file of that name is deleted, so a previous run's file cannot be picked up.
        /// </summary>
        private void SubOptSave(BaseOptionData data)
        {
            string filePath = string.Format("{0}{1}MF.OPT", directory, data.FileCode);
            try
            {
                Trace.Write("[COSFIM.Process\\ProcessWriter.cs]    SubOptSave()        : " + filePath);
                DRARODOR.IO.StreamWriter writer = new DRARODOR.IO.StreamWriter(filePath);
                writer.Write(data.ToString());

                filePath = string.Format("{0}{1}ALPA.OPT", directory, data.FileCode);
                if (data.IsAlpha)
                {
                    writer.FilePath = filePath;
                    writer.Write(data.AlphaData.ToString());
                }
                else if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                filePath = string.Format("{0}{1}_BAOBS.DAT", directory, data.FileCode);
                if (data.IsBaobs)
                {
                    if (data.Baobs.IsRadar)
                    {
                        // Radar observations are queried from StartTime to CurrentTime before the
                        // BAOBS text is produced.
                        data.Baobs.Query(connector, data.StartTime, data.CurrentTime, data.TimeUnit);
                    }
                    writer.FilePath = filePath;
                    writer.Write(data.Baobs.ToString());
                }
                else if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                filePath = string.Format("{0}{1}_BASEFL.DAT", directory, data.FileCode);
                if (data.IsBasefl)
                {
                    writer.FilePath = filePath;
                    writer.Write(data.Basefl.ToString());
                }
                else if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
