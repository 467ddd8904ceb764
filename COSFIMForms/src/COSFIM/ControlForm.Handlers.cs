// System

// DRARODOR
using DRARODOR.Forms;
using DRARODOR.Process;
// Draw
using Draw.Core;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using COSFIM.Config;
using COSFIM.Controls;
using COSFIM.Data;
using COSFIM.Forms;
using COSFIM.Forms.Sub;
using COSFIM.IO.SPEC;
using COSFIM.Model;
using COSFIM.Provider;
using Microsoft.International.Windows.Forms;
using COSFIM.IO;
using DRARODOR.IO;
using System.Data;

namespace COSFIM
  {
  public partial class ControlForm : FlashWindow
    {
    #region 이벤트 핸들러


    #region ControlForm.cs

    /// <summary>
    /// 통합 차트한 폼을 보일지 않 보일지 여부를 나타내는
    /// ControlSlideForm 의 IsTotalChartFormVisible 속성이 바뀌었을 때 걸리는 이벤트 핸들러입니다.
    /// </summary>
    private void controlSlideForm_IsTatalFromVisible( object sender, bool e )
      {
      // Stores the visibility flag whichever way it changed; only when it turns on is the
      // TotalForm shown, fetched back from formManager and handed the current river at indexer
      // slot 0 and the series type that graphList is using now, so it opens in step with the other
      // graphs.
      IsTotalFormVislble = e;
      if ( e )
        {
        formManager.ShowForm<TotalForm>();
        TotalForm totalForm = formManager.GetForm<TotalForm>();
        totalForm[ 0 ] = riverSet.CurrentRiver;
        totalForm.SeriesVisibleTypeChanged = graphList.SeriesVisibleType;
        // Detaching before attaching keeps exactly one TotalChartClick subscription however many
        // times the form is reopened; removing a handler that was never attached does nothing.
        totalForm.ChartClick -= TotalChartClick;
        totalForm.ChartClick += TotalChartClick;
        }
      }
    /// <summary>
    /// 통합 차트 폼의 시리즈 속성이 바뀌었을 때 걸리는 이벤트 핸들러입니다.
    /// </summary>
    private void controlSlideForm_SeriesVisibleChanged( object sender, SeriesVisibleType type )
      {
      // Series visibility is only passed on in connection mode; in other modes the selection is
      // ignored and graphList keeps its current type.
      if ( riverSet.CurrentRiver.IsConnectionMode() )
        {
        graphList.SeriesVisibleType = type;
        // The TotalForm is only updated when formManager returns one, so this handler also works
        // while the combined chart form is not open.
        if ( formManager.GetForm<TotalForm>() != null )
          formManager.GetForm<TotalForm>().SeriesVisibleTypeChanged = type;
        }
      }

    private void espSlideForm_ESP_Click( object sender, EventArgs e )
      {
      // Like the other form openers here: ShowForm, then GetForm to reach the instance, then the
      // current river goes into indexer slot 0.
      formManager.ShowForm<ESPForm>();
      ESPForm espForm = formManager.GetForm<ESPForm>();
      espForm[0] = riverSet.CurrentRiver;
      }

    private void ConfigChanged( object sender, EventArgs e )
      {
      SetConfig();
      }
    /// <summary>
    /// Runs after a download ends: reloads the NDam data and the current river's Bacus data, then
    /// passes the 수행 tag, which toolBar_ButtonClick below maps to OnRun, so a run starts on the
    /// fresh files.
    /// </summary>
    private void DownLoadCompleted( object sender, EventArgs e )
      {
      NDamLoad();
      BacusLoad( riverSet.CurrentRiver );

      RaiseToolBarEvent( "수행" );
      }

    /// <summary>
    /// 사이드 네비게이션 바에서 마우스 클릭 이벤트가 발생할 때를 나타내는 이벤트 핸들러입니다.
    /// </summary>
    private void CanvasClick( object sender, ObjectEventArgs e )
      {
      // Each mouse button on a diagram object opens a different view: left opens the object's
      // graph forms, right opens the determination or effect graph, middle opens the horizontal
      // graph.
      switch ( e.MouseEventArgs.Button )
        {
        case MouseButtons.Left:
          {
          // Objects without a name have no data of their own, so a left click on them does
          // nothing.
          if ( String.IsNullOrEmpty( e.DrawObject.Name ) )
            return;

          // The first graph form always opens; the loops below only add extra forms numbered from
          // 1.
          CreateGraphForm( e.DrawObject );

          // In single mode both the DSS loop and the ESP loop can run one after the other, adding
          // DSSCount - 1 and ESPList.Count - 1 extra forms, and the dam and HData branches below
          // are skipped.
          if ( riverSet.CurrentRiver.IsSingleMode() )
            {
            if ( riverSet.CurrentRiver.CurrentData is OptionData )
              {
              OptionData optionData = riverSet.CurrentRiver.CurrentData as OptionData;
              // The main form shown above stands for the first DSS case, so forms 1 to DSSCount -
              // 1 are added; with DSSCount 3 the calls use 1 and 2, three forms in all.
              if ( optionData.IsDSS )
                for ( int i = 0; i < optionData.DSSCount - 1; i++ )
                  CreateGraphForm( e.DrawObject , i + 1 );
              }

            BaseOptionData _option = riverSet.CurrentRiver.CurrentData;

            // Forecasting.Y adds one form per extra ESP entry; with ESPList.Count 4 the calls use
            // 1, 2 and 3, four forms counting the first.
            if ( _option.Forecasting == Forecasting.Y )
              for ( int i = 0; i < _option.ESPList.Count - 1; i++ )
                CreateGraphForm( e.DrawObject , i + 1 );
            return;
            }

          // In the other modes a reservoir dam takes the forecasting settings from its own data,
          // found by the object's name, while any other object uses the river's HData.
          if ( e.DrawObject.TypeName == "Draw.Other.ReservoirDam" )
            {
            BaseOptionData option = riverSet.CurrentRiver.GetData( e.DrawObject.Name );
            // Without EnableForecastingN only the single form created above remains; return and
            // break end the handler the same way here.
            if ( option.EnableForecastingN )
              for ( int i = 0; i < option.ESPList.Count - 1; i++ )
                CreateGraphForm( e.DrawObject , i + 1 );
            else
              return;
            }

          else
            {
            BaseOptionData option = riverSet.CurrentRiver.HData;

            if ( option.EnableForecastingN )
              for ( int i = 0; i < option.ESPList.Count - 1; i++ )
                CreateGraphForm( e.DrawObject , i + 1 );
            else
              return;
            }
          break;
          }

        case MouseButtons.Right:
          {
          // A right click on a reservoir dam opens the DeterminationForm only in connection mode,
          // and never goes on to the effect graph.
          if ( e.DrawObject.TypeName == "Draw.Other.ReservoirDam" )
            {
            if ( riverSet.CurrentRiver.IsConnectionMode() )
              {
              DeterminationFormData determinationFormData = new DeterminationFormData();
              determinationFormData.DrawObject = e.DrawObject;
              // The determination data holds the clicked object and the year of the river's start
              // time; HData goes in slot 0 and this data in slot 1.
              determinationFormData.Year = riverSet.CurrentRiver.StartTime.Year;

              formManager.ShowForm<DeterminationForm>();
              DeterminationForm determinationForm = formManager.GetForm<DeterminationForm>();
              determinationForm[0] = riverSet.CurrentRiver.HData;
              determinationForm[1] = determinationFormData;
              }
            return;
            }

          // The effect graph needs three things: the river reports IsEffect, the object is an
          // OBSWL, and the current data is HOptionData whenever the river is in single mode.
          if ( riverSet.CurrentRiver.IsEffect() == false )
            return;

          if ( e.DrawObject.TypeName != "Draw.Other.OBSWL" )
            return;

          if ( ( riverSet.CurrentRiver.CurrentData is HOptionData ) == false && riverSet.CurrentRiver.IsSingleMode() )
            return;

          formManager.ShowForm<EffectGraphForm>();
          EffectGraphForm effectGraphForm = formManager.GetForm<EffectGraphForm>();
          effectGraphForm.DrawObject = e.DrawObject;
          effectGraphForm[0] = riverSet.CurrentRiver;
          effectGraphForm.Show();
          break;
          }

        case MouseButtons.Middle:
          {
          // A middle click only does something on reservoir dams.
          if ( e.DrawObject.TypeName != "Draw.Other.ReservoirDam" )
            return;

          formManager.ShowForm<HorizontalGraphForm>();
          HorizontalGraphForm horizontalGraphForm = formManager.GetForm<HorizontalGraphForm>();
          horizontalGraphForm.DrawObject = e.DrawObject;
          horizontalGraphForm[0] = riverSet.CurrentRiver;
          break;
          }
        }
      }
    private void process_Progress( object sender , IProgressProcess e )
      {
      UpDateProgressBar( e.Description , e.Percent );
      }
    /// <summary>
    /// 툴바의 버튼(열기 , 수행 , 출력 등등)을 클릭했을 때 발생하는 이벤트 핸들러입니다.
    /// </summary>
    private void toolBar_ButtonClick( object sender , ToolBarButtonClickEventArgs e )
      {
      // The button's Tag string picks the action, so every toolbar button needs a Tag; a null Tag
      // throws here, and a Tag with no matching case does nothing.
      string name = e.Button.Tag.ToString();
      switch ( name )
        {
        #region 열기

        case "열기":
          CurrentLoadFile();
          break;

        #endregion

        #region 저장

        case "저장":
          // The progress bar reports completion as soon as OptSave returns; no result is checked.
          OptSave();
          UpDateProgressBar( "입력 파일 저장 완료." , 100 );
          break;
        #endregion

        #region 다른이름 저장
        case "다른이름저장":
          OptSaveAs();
          UpDateProgressBar( "입력 파일 저장 완료." , 100 );
          break;
        #endregion

        #region 검색
        case "검색":
          OnSearch();
          break;
        #endregion

        #region 설정

        case "설정":
          // The ConfigForm gets the shared configData at slot 0; its ConfigChanged event leads to
          // SetConfig through the ConfigChanged handler above.
          formManager.ShowForm<ConfigForm>();
          formManager.GetForm<ConfigForm>().ConfigChanged += ConfigChanged;
          formManager.GetForm<ConfigForm>()[0] = configData;
          break;

        #endregion

        #region 출력


        case "출력":
          // The output menu depends on the mode: simulation and determination use
          // contextMenu_ShowFile, the two connection modes use contextMenu_ShowFile_Con, and any
          // other mode shows no menu.
          switch ( riverSet.CurrentRiver.Mode )
            {
            case ImitationMode.Simulation:
            case ImitationMode.Determination:
              // The menu opens at the toolbar's left edge, 4 pixels above its bottom, so it sits
              // just below the buttons.
              contextMenu_ShowFile.Show( toolBar , new Point( 0 , toolBar.Height - 4 ) );
              break;
            case ImitationMode.Connection:
            case ImitationMode.ConnectionRamp:
              contextMenu_ShowFile_Con.Show( toolBar , new Point( 0 , toolBar.Height - 4 ) );
              break;
            }
          break;

        #endregion

        #region Opt저장

        case "Opt저장":
          OnOptSave();
          break;

        #endregion

        #region 모식도

        case "모식도":
          ShowDiagram();
          break;

        #endregion

        #region 수행

        case "수행":
          OnRun();
          break;

        #endregion

        #region 수문

        case "수문":
          // The rainfall form takes the connector at slot 1 and the current river at slot 0; its
          // Alpha and DSS events are detached first so that reopening it never adds a second
          // handler.
          formManager.ShowForm<ForecastRainfallForm>();
          ForecastRainfallForm forecastRainfallForm = formManager.GetForm<ForecastRainfallForm>();
          forecastRainfallForm[1] = connector;
          forecastRainfallForm[0] = riverSet.CurrentRiver;
          forecastRainfallForm.AlphaClick -= Alpha_Click;
          forecastRainfallForm.AlphaClick += Alpha_Click;
          forecastRainfallForm.DssClick -= Dss_Click;
          forecastRainfallForm.DssClick += Dss_Click;
          break;

        #endregion

        #region 기저유량 입력

        case "기저유량":
          formManager.ShowForm<BaseFlowForm>();
          formManager.GetForm<BaseFlowForm>()[0] = riverSet.CurrentRiver;
          break;

        #endregion

        #region 방류패턴

        case "방류패턴":
          // The discharge pattern form is found again later by
          // comboBox_TimeInterval_SelectedIndexChanged, which updates its PowDamControl interval
          // while the form is open.
          formManager.ShowForm<DischargePatternForm>();
          DischargePatternForm dischargePatternForm = formManager.GetForm<DischargePatternForm>();
          dischargePatternForm[0] = riverSet.CurrentRiver;
          dischargePatternForm.DischargePatternClick -= DischargePatternClick;
          dischargePatternForm.DischargePatternClick += DischargePatternClick;
          dischargePatternForm.AHPRULCheck -= AHPRULCheck;
          dischargePatternForm.AHPRULCheck += AHPRULCheck;
          break;

        #endregion

        #region 변수
        case "변수":
          formManager.ShowForm<ParameterForm>();
          ParameterForm parameterForm = formManager.GetForm<ParameterForm>();
          parameterForm[0] = riverSet.CurrentRiver;
          // The form's IsUnitPart flag is copied from the river's IsUnityPart so the form can show
          // the matching set of parameters.
          parameterForm.IsUnitPart = riverSet.CurrentRiver.IsUnityPart;
          parameterForm.ParameterMgrFormClick -= ParameterMgrFormClick;
          parameterForm.ParameterMgrFormClick += ParameterMgrFormClick;
          parameterForm.FsaClick -= FsaClick;
          parameterForm.FsaClick += FsaClick;
          parameterForm.ParameterInit -= ParameterInit;
          parameterForm.ParameterInit += ParameterInit;
          break;
        #endregion

        #region 연계

        case "연계":
          // Opening the connection window also moves the mode combo to index 2, which raises
          // comboBox_ImitationMode_SelectedIndexChanged and runs its mode-switch logic. 모드 전환이
          // 열린 창을 모두 닫으므로(CloseAllForm) 창을 열기 전에 바꾼다.
          comboBox_ImitationMode.SelectedIndex = 2;
          formManager.ShowForm<ConnectionForm>();
          ConnectionForm connectionForm = formManager.GetForm<ConnectionForm>();
          connectionForm[0] = riverSet.CurrentRiver;
          connectionForm.DetailClick -= Detail_Click;
          connectionForm.DetailClick += Detail_Click;
          connectionForm.DamDetailClick -= DamDetail_Click;
          connectionForm.DamDetailClick += DamDetail_Click;
          connectionForm.OptimClick -= Optim_Click;
          connectionForm.OptimClick += Optim_Click;
          break;

        #endregion

        #region 조절효과

        case "조절효과":
          // Only a single-mode river whose current data is OptionData is checked against DAM.SPEC;
          // every other case opens the FloodForm directly.
          if ( riverSet.CurrentRiver.IsSingleMode() )
            {
            if ( riverSet.CurrentRiver.CurrentData is OptionData )
              {
              DamSPECReader reader = new DamSPECReader( @"C:\COSFIM\GUI\DAM.SPEC" );
              // The dams of the current river's water system are searched for one whose name
              // matches the current data; if none matches, no form opens and no message appears.
              foreach ( DamSPECData data in reader.GetWaterSystemDamList( riverSet.CurrentRiver.Code ) )
                {
                if ( data.Name == riverSet.CurrentRiver.CurrentData.Name )
                  {
                  // A dam with Regulation false gets a message and the search stops; a matching
                  // dam with Regulation true opens the FloodForm.
                  if ( !data.Regulation )
                    {
                    MessageBox.Show( "홍수조절효과 산정 대상이 아닙니다." );
                    break;
                    }
                  else
                    if ( data.Regulation == true )
                    {
                    formManager.ShowForm<FloodForm>();
                    formManager.GetForm<FloodForm>()[0] = riverSet.CurrentRiver;
                    }
                  }
                }
              }
            else
              {
              formManager.ShowForm<FloodForm>();
              formManager.GetForm<FloodForm>()[0] = riverSet.CurrentRiver;
              }
            }
          else
            {
            formManager.ShowForm<FloodForm>();
            formManager.GetForm<FloodForm>()[0] = riverSet.CurrentRiver;
            }
          break;

        #endregion

        #region 수리모형
        case "수리모형":
          // The FLDWAV window is reused while it exists; a new one is made when none was created
          // yet or when Created is false, as after the old window was closed.
          if ( fldwavForm == null )
            fldwavForm = new FLDWAV.ControlForm();
          else
            {
            if ( !fldwavForm.Created )
              fldwavForm = new FLDWAV.ControlForm();
            }
          fldwavForm.Show();
          // The connector is set on every open, so even a reused window gets the current
          // connection.
          fldwavForm.Connector = connector;
          break;
          #endregion
        }
      }

    private void menuItem_Ndam_Click( object sender , EventArgs e )
      {
      // Loading from this menu ends with a click on button_FormClose, which closes all child forms
      // and runs OnChildFormClosed, so no window keeps the old data.
      NDamLoad();
      button_FormClose.PerformClick();
      }
    private void menuItem_All_Click( object sender , EventArgs e )
      {
      // Loads the current river's files, then refreshes child forms and rebinds controls before
      // closing all forms.
      AllLoadFile();
      RefreshChildForms();
      DataBinding();
      button_FormClose.PerformClick();
      }
    private void menuItem_Total_Click( object sender , EventArgs e )
      {
      // The same as the handler above, but AllLoadFile runs once for every river in riverSet, not
      // just the current one.
      foreach ( River item in riverSet )
        {
        AllLoadFile( item );
        }
      RefreshChildForms();
      DataBinding();
      button_FormClose.PerformClick();
      }

    private void menuItem_SaveAs_Click( object sender , EventArgs e )
      {
      // The menu items here only pass a toolbar tag, so menu and toolbar share one code path in
      // toolBar_ButtonClick.
      RaiseToolBarEvent( "다른이름저장" );
      }

    private void 열기CToolStripMenuItem_Click( object sender , EventArgs e )
      {
      RaiseToolBarEvent( "열기" );
      }

    private void 저장ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      RaiseToolBarEvent( "저장" );
      }

    private void 다른이름으로저장ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      RaiseToolBarEvent( "다른이름저장" );
      }

    private void 수행ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      RaiseToolBarEvent( "수행" );
      }
    #endregion

    #region Help.cs
    private void 모든댐분석결과출력ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      // .xls 를 열 프로그램이 없으면(Mono 에는 셸 연결이 없다) Process.Start 가 던지므로 다른 엑셀 출력처럼 알린다.
      try
        {
        System.Diagnostics.Process.Start( @"C:\COSFIM\GUI\EXCEL\Report.xls" );
        }
      catch ( Exception )
        {
        DRARODOR.Util.InfoMessage( "엑셀 프로그램이 설치되어있는 지 확인하세요.\n" + @"C:\COSFIM\GUI\EXCEL\Report.xls" );
        }
      }

    private void menuItem_Result_Click( object sender , EventArgs e )
      {
      ShowResult();
      }

    private void 옵션OToolStripMenuItem_Click( object sender , EventArgs e )
      {
      // Opens the same ConfigForm as the 설정 toolbar button.
      RaiseToolBarEvent( "설정" );
      }

    private void 비밀번호변경PToolStripMenuItem_Click( object sender , EventArgs e )
      {
      formManager.ShowForm<PasswordForm>();
      formManager.GetForm<PasswordForm>()[0] = connector;
      }

    private void 사용자댐설정DToolStripMenuItem_Click( object sender , EventArgs e )
      {
      formManager.ShowForm<DamOrderForm>();
      // The dam order form needs both the connector at slot 0 and the whole riverSet at slot 1,
      // not only the current river.
      formManager.GetForm<DamOrderForm>()[0] = connector;
      formManager.GetForm<DamOrderForm>()[1] = riverSet;
      }

    private void 사용자관리UToolStripMenuItem_Click( object sender , EventArgs e )
      {
      formManager.ShowForm<UserMgrForm>();
      formManager.GetForm<UserMgrForm>()[0] = connector;
      }

    private void 블럭파일관리BToolStripMenuItem_Click( object sender , EventArgs e )
      {
      formManager.ShowForm<BLCMgrForm>();
      // The process file path from configData is set before the connector is passed in.
      formManager.GetForm<BLCMgrForm>().ProcessFilePath = configData.ViewProcessPath;
      formManager.GetForm<BLCMgrForm>()[0] = connector;
      }

    private void traceViewToolStripMenuItem_Click( object sender , EventArgs e )
      {
      // GetTotalMemory(true) runs a garbage collection before measuring, and dividing by 1048576
      // turns bytes into megabytes; the division is on whole numbers, so 5,500,000 bytes prints as
      // 5.000.
      System.Diagnostics.Trace.WriteLine( string.Format( "전체 사용자 할당 메모리: {0} Mega Bytes" , ( GC.GetTotalMemory( true ) / 1048576 ).ToString( "0.000" ) ) );
      formManager.ShowForm<COSFIMTraceView>();
      }

    private void 최적화옵션TToolStripMenuItem_Click( object sender , EventArgs e )
      {
      formManager.ShowForm<OptmzForm>();
      }

    private void 유량보정계수설정CToolStripMenuItem_Click( object sender , EventArgs e )
      {
      formManager.ShowForm<FluxCorrectionForm>();
      formManager.GetForm<FluxCorrectionForm>()[0] = riverSet.CurrentRiver;
      }

    private void 라바댐높이지정ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      // In single mode the form opens only when the current data is OptionData with IsLava; other
      // single-mode data opens nothing and shows no message.
      if ( riverSet.CurrentRiver.IsSingleMode() )
        {
        if ( riverSet.CurrentRiver.CurrentData is OptionData )
          {
          if ( ( riverSet.CurrentRiver.CurrentData as OptionData ).IsLava )
            {
            formManager.ShowForm<LavaForm>();
            formManager.GetForm<LavaForm>()[0] = riverSet.CurrentRiver;
            }
          else
            MessageBox.Show( "라바보가 없는 시설이므로 입력창을 열지않습니다!" );
          }
        }
      else
        {
        // In the other modes each entry of the current river is read as OptionData; the first
        // entry with IsLava opens the form and ends the loop, and each entry without it before
        // that shows the message.
        foreach ( OptionData option in riverSet.CurrentRiver )
          {
          if ( option.IsLava )
            {
            formManager.ShowForm<LavaForm>();
            formManager.GetForm<LavaForm>()[0] = riverSet.CurrentRiver;
            break;
            }
          else
            MessageBox.Show( "라바보가 없는 시설이므로 입력창을 열지않습니다!" );
          }
        }
      }

    private void 하도및소유역별외부유입량입력ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      // The four external-input events are each detached and then attached, so reopening the form
      // keeps one handler per event.
      formManager.ShowForm<SpecialInputForm>();
      SpecialInputForm specialInputForm = formManager.GetForm<SpecialInputForm>();
      specialInputForm[0] = riverSet.CurrentRiver;
      specialInputForm.OuterrelClick -= Outerrel_Click;
      specialInputForm.OuterrelClick += Outerrel_Click;
      specialInputForm.OuterinClick -= Outerin_Click;
      specialInputForm.OuterinClick += Outerin_Click;
      specialInputForm.BaobsClick -= Baobs_Click;
      specialInputForm.BaobsClick += Baobs_Click;
      specialInputForm.BaseflClick -= Basefl_Click;
      specialInputForm.BaseflClick += Basefl_Click;
      }
    #endregion

    #region GrahpForm.cs

    private void 모식도유역도관리ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      formManager.ShowForm<DiagramFileForm>();
      DiagramFileForm diagramFileForm = formManager.GetForm<DiagramFileForm>();

      // Uses the Connector and RiverSet properties instead of the fields the other handlers use.
      diagramFileForm[0] = this.Connector;
      diagramFileForm[1] = this.RiverSet;
      }

    private void 바둑판식배열ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      FormStandingAsBaduk();
      }
    private void 계단식배열ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      FormStandingCascade();
      }

    #endregion

    #region Info.cs

    private void 정보ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      OnInfo();
      }

    private void 내용ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      OnHelp();
      }

    private void 업데이트ToolStripMenuItem_Click( object sender , EventArgs e )
      {
      // IsUpDate returning true means the program is not the newest version; UpDate runs only when
      // the user answers yes.
      if ( IsUpDate() )
        {
        if ( DRARODOR.Util.YesNoMessage( "현재 프로그램은 구버전 입니다.\n최신버전으로 업데이트 하시겠습니까?" ) == DialogResult.Yes )
          {
          UpDate();
          }
        }
      else
        DRARODOR.Util.InfoMessage( "현재 프로그램은 최신 버전 입니다." );
      }
    #endregion

    #region MenuItem_DataSelect
    private void menuItem_DataSelect_Click( object sender , EventArgs e )
      {
      // The menu item's caption is the data name, so its Text must match a name GetData knows; the
      // search then runs for the newly chosen data.
      string name = ( sender as MenuItem ).Text;
      riverSet.CurrentRiver.CurrentData = riverSet.CurrentRiver.GetData( name );
      RaiseToolBarEvent( "검색" );
      }
    #endregion

    #region ExcelExport

    private void menuItem_Excel_Click( object sender , EventArgs e )
      {
      formManager.ShowForm<ExcelExportForm>();
      // The export form gets the whole graph list before the current river is passed in.
      formManager.GetForm<ExcelExportForm>().GraphFormCollection = graphList;
      formManager.GetForm<ExcelExportForm>()[0] = riverSet.CurrentRiver;
      }
    #endregion

    #region 현재의 시뮬레이션 파일들 보기

    /// <summary>
    /// Each menu item passes a file kind key to ShowFile; for some items the key differs from the
    /// item name, as BASIN1 gives BASIN and ConDAM gives DAM.
    /// </summary>
    private void menuItem_GRP_Click( object sender , EventArgs e )
      {
      ShowFile( "GRP" );
      }

    private void menuItem_GSB_Click( object sender , EventArgs e )
      {
      ShowFile( "GSB" );
      }

    private void menuItem_OUT_Click( object sender , EventArgs e )
      {
      ShowFile( "OUT" );
      }

    private void menuItem_REP_Click( object sender , EventArgs e )
      {
      ShowFile( "REP" );
      }

    private void menuItem_BLC_Click( object sender , EventArgs e )
      {
      ShowFile( "BLC" );
      }

    private void menuItem_OPT_Click( object sender , EventArgs e )
      {
      ShowFile( "OPT" );
      }

    private void menuItem_DAT_Click( object sender , EventArgs e )
      {
      ShowFile( "DAT" );
      }

    private void menuItem_RAOBS_Click( object sender , EventArgs e )
      {
      ShowFile( "RAOBS" );
      }

    private void menuItem_BAOBS_Click( object sender , EventArgs e )
      {
      ShowFile( "BAOBS" );
      }

    private void menuItem_BASEFL_Click( object sender , EventArgs e )
      {
      ShowFile( "BASEFL" );
      }

    private void menuItem_PLT_Click( object sender , EventArgs e )
      {
      ShowFile( "PLT" );
      }

    private void menuItem_BASIN1_Click( object sender , EventArgs e )
      {
      ShowFile( "BASIN" );
      }

    private void menuItem_CHANN1_Click( object sender , EventArgs e )
      {
      ShowFile( "CHANN" );
      }

    private void menuItem_SUBQ_Click( object sender , EventArgs e )
      {
      ShowFile( "SUBQ" );
      }
    private void menuItem_CHAQ_Click( object sender , EventArgs e )
      {
      ShowFile( "CHAQ" );
      }

    private void menuItem_ConDAM_Click( object sender , EventArgs e )
      {
      ShowFile( "DAM" );
      }

    private void menuItem_ConOU1_Click( object sender , EventArgs e )
      {
      ShowFile( "OU1" );
      }

    private void menuItem_ConOU2_Click( object sender , EventArgs e )
      {
      ShowFile( "OU2" );
      }

    private void menuItem_DSM_Click( object sender , EventArgs e )
      {
      ShowFile( "DSM" );
      }
    #endregion

    #region Custom Code

    /// <summary>
    /// ...버튼을 클릭<br/>
    /// 비고난을 확장했다 축소했다 하는 버튼클릭 이벤트 핸들러입니다.
    /// </summary>
    private void button_Expand_Click( object sender , EventArgs e )
      {
      ExpandDescription();
      }

    private void button_Year_Click( object sender , EventArgs e )
      {
      InitializeDate();
      }

    private void button_FormClose_Click( object sender , EventArgs e )
      {
      // Child forms are closed first, and OnChildFormClosed runs after that.
      CloseAllForm();
      OnChildFormClosed();
      }
    #endregion
    #endregion

    #region Custom Code
    #region 메서드

    /// <summary>
    /// 총연산 시간이 바뀌었을 때 불리는 이벤트 핸들러 입니다.
    /// </summary>
    private void numberBox_TotalHour_ValueChanged( object sender , EventArgs e )
      {
      // The river's total run hours follow the number box, cast to int.
      riverSet.CurrentRiver.TotalHour = (int)numberBox_TotalHour.Value;
      }

    /// <summary>
    /// 비고란에 값이 바뀌었을 때 불리는 이벤트 핸들러 입니다.
    /// </summary>
    private void defaultTextBox_Description_TextChanged( object sender , EventArgs e )
      {
      // In single mode the note belongs to the current dam data; in other modes it is stored on
      // the first entry of the river's data list.
      if ( riverSet.CurrentRiver.IsSingleMode() )
        riverSet.CurrentRiver.CurrentData.Description = textBox_Description.Text;
      else
        riverSet.CurrentRiver.Data[0].Description = textBox_Description.Text;
      }

    /// <summary>
    /// 수계 계통을 선택할 때 불리는 이벤트 핸덜러 입니다.
    /// </summary>
    private void comboBox_waterSystem_SelectedIndexChanged( object sender , EventArgs e )
      {
      InitPreGraphFormName();
      // For an administrator or master, index 0 locks the dam and mode combos and sets
      // NData.Number to 0; the rest of the handler does not run.
      if ( Connector.IsAdministratorOrMaster() && comboBox_waterSystem.SelectedIndex == 0 )
        {
        comboBox_DamName.Enabled = false;
        comboBox_ImitationMode.Enabled = false;
        riverSet.NData.Number = 0;
        }
      else
        {
        // The dam combo is enabled only in single mode, and only administrators or masters may
        // change the mode.
        comboBox_DamName.Enabled = riverSet.CurrentRiver.IsSingleMode();
        if ( connector.IsAdministratorOrMaster() )
          comboBox_ImitationMode.Enabled = true;

        // The river before SetSelectRiver is kept so the code can tell whether the selection
        // really moved to another river.
        River ch = riverSet.CurrentRiver;

        SetSelectRiver();

        // On a real change of river the dam combo is enabled and block files are downloaded unless
        // the new river already has them, judged by the current data in single mode or by the
        // river's download flag otherwise.
        if ( ch.Name != riverSet.CurrentRiver.Name )
          {
          comboBox_DamName.Enabled = true;
          if ( riverSet.CurrentRiver.IsSingleMode() )
            DownLoadBLCFileWaterSystemChanged( !riverSet.CurrentRiver.CurrentData.IsBLCFileDownLoad );
          else
            DownLoadBLCFileWaterSystemChanged( !riverSet.CurrentRiver.IsDownLoadFlag );
          }

        //댐명칭을 초기화 합니다.
        ResetDamName();
        //시뮬레이션 모드가 아니고 수계계통이 미호천 일경우 comboBox_DamName 을 사용 못하도록합니다.
        EnableDamNameComboBox();
        // Runs last, after the dam names and the combo state are set for the new river.
        SlideControlSildeForm();
        }
      }

    /// <summary>
    /// ToolBarControl 의 ImitationTimeInterval 속성이 바꼈을 때
    /// 시작 , 현재 타임피커를 일단위 , 시간단위로 바꿔주고
    /// 방류패턴 폼이 보일경우 유효시간 갯수를 바꿔줍니다.
    /// </summary>
    private void comboBox_TimeInterval_SelectedIndexChanged( object sender , EventArgs e )
      {
      // SelectedValue can be null, for example while the combo is being bound, and then nothing
      // changes.
      if ( comboBox_TimeInterval.SelectedValue != null )
        {
        // The river's TimeUnit is set first and is the one value both time pickers and the open
        // child forms read from.
        riverSet.CurrentRiver.TimeUnit = (int)comboBox_TimeInterval.SelectedValue;
        timePicker_Start.TimeInteval = riverSet.CurrentRiver.TimeUnit;
        timePicker_Current.TimeInteval = riverSet.CurrentRiver.TimeUnit;
        //리버셋 타임유닛에 바로 연계해서 사용한다.

        DischargePatternForm dischargePatternForm = formManager.GetForm<DischargePatternForm>();
        // Only a discharge pattern form that is open and has a PowDamControl gets the new
        // interval.
        if ( dischargePatternForm != null && dischargePatternForm.PowDamControl != null )
          dischargePatternForm.PowDamControl.TimeInteval = riverSet.CurrentRiver.TimeUnit;

        // An open BaobsForm gets the connector and river again and runs its init click, so its
        // table is rebuilt for the new interval.
        BaobsForm baobsForm = formManager.GetForm<BaobsForm>();
        if ( baobsForm != null )
          {
          baobsForm[0] = Connector;
          baobsForm[1] = riverSet.CurrentRiver;
          baobsForm.PerformInitClick();
          }

        ESPForm espForm = formManager.GetForm<ESPForm>();
        if ( espForm != null )
          espForm[0] = riverSet.CurrentRiver;
        }
      }

    private void comboBox_DamName_SelectedIndexChanged( object sender , EventArgs e )
      {
      InitPreGraphFormName();

      // The selected item's Value is the key for GetData; the chosen data becomes current before
      // any download check.
      riverSet.CurrentRiver.CurrentData = riverSet.CurrentRiver.GetData( comboBox_DamName.SelectedItem.Value );

      //강제적으로 블럭을 다운을 받도록 수정함
      if ( riverSet.CurrentRiver.CurrentData.IsBLCFileDownLoad == false &&
       connector != null && connector.IsConnect && DownLoadBLCFile() )
        {
        // ReLoad can change the dam combo, so this handler is detached during the reload to keep
        // it from running again, and attached again afterwards. The download is only tried when
        // the data has no block file, a connector exists and it is connected.
        comboBox_DamName.SelectedIndexChanged -= comboBox_DamName_SelectedIndexChanged;
        riverSet.CurrentRiver.ReLoad();
        comboBox_DamName.SelectedIndexChanged += comboBox_DamName_SelectedIndexChanged;
        }
      // Rebinding and refreshing run whether or not a download happened.
      DataBinding( false );
      RefreshChildForms();
      }

    private void comboBox_ImitationMode_SelectedIndexChanged( object sender , EventArgs e )
      {
      // The old mode is read from the current river and the new one is written to NData; when they
      // match, nothing else runs.
      ImitationMode before = riverSet.CurrentRiver.Mode;
      riverSet.NData.Mode = (ImitationMode)comboBox_ImitationMode.SelectedValue;

      if ( before == riverSet.NData.Mode )
        return;

      // Leaving simulation for another mode downloads block files when HData has none yet, unless
      // the river's download flag is already set.
      if ( before == ImitationMode.Simulation && riverSet.CurrentRiver.Mode != ImitationMode.Simulation &&
       riverSet.CurrentRiver.HData.IsBLCFileDownLoad == false )
        {
        DownLoadBLCFileImitationModeChanged( !riverSet.CurrentRiver.IsDownLoadFlag );
        }

      // When coming from a non-simulation mode into single mode, the current data is picked again
      // from the dam combo and its block file is downloaded if it is not marked as downloaded.
      if (before != ImitationMode.Simulation && riverSet.CurrentRiver.IsSingleMode() )
        {
        riverSet.CurrentRiver.CurrentData = riverSet.CurrentRiver.GetData( comboBox_DamName.SelectedItem.Value );
        //이미 블럭을 다운받지 않았다고 체크해뒀다면(강제로 다운로드 실패) 무조건 다운받는 코드
        DownLoadBLCFileImitationModeChanged( !riverSet.CurrentRiver.CurrentData.IsBLCFileDownLoad );
        }

      // The ESP slide panel is shown only when the current data allows forecasting.
      if ( riverSet.CurrentRiver.CurrentData.EnableForecastingN )
        espSlideForm.Slide();
      else
        espSlideForm.DeSlide();


      // All child forms are refreshed and then closed, so any window opened after the switch shows
      // the new mode.
      EnableDamNameComboBox();
      SlideControlSildeForm();
      RefreshChildForms();
      CloseAllForm();
      }

    private void comboBox_AnalysisType_SelectedIndexChanged( object sender , EventArgs e )
      {
      // The combo's SelectedIndex is cast straight to Forecasting, so the item order must match
      // the enum's values.
      riverSet.CurrentRiver.Forecasting = (Forecasting)comboBox_AnalysisType.SelectedIndex;
      if ( riverSet.CurrentRiver.CurrentData.EnableForecastingN )
        {
        // The warning appears when the run would end after today; with the end time on the next
        // day, the date is still later than the current time, so the message shows.
        if ( DateTime.Now < riverSet.CurrentRiver.EndTime.Date )
          DRARODOR.Util.InfoMessage( "모의운영의 종료시간이 현재일 보다 이후 입니다.\n" +
              "분석유형을 모의 운영으로 할 경우는 총연산 시간동안의 자료가 모두 있어야 합니다.\n" +
              "시작일을 압당겨 주시거나 총연산시간을 맞게 변경해 주십시오." );

        espSlideForm.Slide();
        }
      else
        espSlideForm.DeSlide();
      }

    #endregion
    #endregion
    }
  }
