using System;
using System.IO;
using FLDWAV.Data;

namespace FLDWAV
{
    /// <summary>
    /// 수리모형 (C:\COSFIM\BIN\FLDWAV.EXE) 을 수행합니다. 수행 전에 현재 수계의 입력 파일
    /// WRKSPACE\{파일코드}.FWI (<see cref="River.ToString"/>) 와, 엔진이 입력 파일을 찾는
    /// WRKSPACE\FLDWAV.OPT (0 줄: 파일코드, 1 줄: 입력 파일 이름) 를 씁니다.
    /// </summary>
    public class Process : DRARODOR.Process.Process
    {
        /// <summary>
        /// 수리모형 실행 파일의 경로입니다.
        /// </summary>
        public const string EXE_PATH = @"C:\COSFIM\BIN\FLDWAV.EXE";

        private RiverSet riverSet;
        private bool createInputFile = true;

        /// <summary>
        /// 수계 집합의 현재 수계를 수행하는 프로세스를 만듭니다.
        /// </summary>
        public Process(RiverSet riverSet)
        {
            base.FileName = EXE_PATH;
            this.riverSet = riverSet;
        }

        /// <summary>
        /// 수행할 수계 집합을 설정합니다.
        /// </summary>
        public RiverSet RiverSet
        {
            set { this.riverSet = value; }
        }

        /// <summary>
        /// 수행 전에 현재 수계로 입력 파일 (FWI) 을 새로 쓸지 여부를 가져오거나 설정합니다 (기본값 true).
        /// false 이면 작업 폴더에 있는 입력 파일을 그대로 씁니다.
        /// </summary>
        public bool CreateInputFile
        {
            get { return this.createInputFile; }
            set { this.createInputFile = value; }
        }

        /// <summary>
        /// 입력 파일과 옵션 파일을 씁니다.
        /// </summary>
        protected override void PreProcess()
        {
            River river = this.riverSet.CurrentRiver;
            string fileName = river.FileCode + ".FWI";
            string workSpace = DRARODOR.IO.CosfimPathReference.WorkSpace;

            if (this.createInputFile)
            {
                base.Percent = 10;
                base.Description = string.Format("{0} 수계의 입력 파일을 생성하고 있습니다.\n", river.Name);
                OnProgressProcess(this);
                DRARODOR.IO.StreamWriter.Open(Path.Combine(workSpace, fileName)).Write(river.ToString());
            }

            DRARODOR.IO.StreamWriter.Open(Path.Combine(workSpace, "FLDWAV.OPT")).Write(
                river.FileCode + Environment.NewLine + fileName + Environment.NewLine);

            base.Percent = 20;
            base.Description = "모형 수행을 시작 합니다.\n";
            OnProgressProcess(this);
        }

        /// <summary>
        /// 수행 완료를 알립니다.
        /// </summary>
        protected override void PostProcess()
        {
            base.Percent = 90;
            base.Description = "모형 수행이 완료 되었습니다.\n";
            OnProgressProcess(this);
        }
    }
}
