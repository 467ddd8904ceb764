/*
 * Puts a Canvas and a PropertyGrid side by side in a SplitContainer and keeps the two in step.
 * Selecting an item on the canvas shows it in the grid, and editing a value in the grid repaints
 * the canvas. Progress that the canvas reports while it creates data is raised again from this
 * control's own CreateDataPregress event. The other public members pass straight through to the
 * canvas or its Items list, so the dates, the hour count, the tool choice and the file actions all
 * live there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Visual.Core.Data;

namespace Visual.Core.Controls
{
    class PropertyCanvas : Control
    {
        #region member

        private IContainer components = null;
        private Canvas canvas;
        private SplitContainer splitContainer;
        private PropertyGrid propertyGrid;

        /// <summary>
        /// Raised with the canvas's own ProgressEventArgs each time the inner canvas reports
        /// progress; the sender is this control, not the canvas.
        /// </summary>
        public event EventHandler<ProgressEventArgs> CreateDataPregress;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer = new SplitContainer();
            this.propertyGrid = new PropertyGrid();
            this.canvas = new Canvas();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.canvas);
            this.splitContainer.Panel2.Controls.Add(this.propertyGrid);
            this.splitContainer.Size = new Size(741, 561);
            this.splitContainer.SplitterDistance = 561;
            this.splitContainer.TabIndex = 1;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.Location = new Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new Size(176, 561);
            this.propertyGrid.TabIndex = 0;
            // 
            // canvas
            // 
            this.canvas.BackgroundImage = global::Visual.Core.Properties.Resources.map;
            this.canvas.BackgroundImageLayout = ImageLayout.None;
            this.canvas.Dock = DockStyle.Fill;
            this.canvas.Location = new Point(0, 0);
            this.canvas.Name = "canvas";
            this.canvas.Size = new Size(561, 561);
            this.canvas.TabIndex = 0;
            // 
            // PropertyCanvas
            // 
            this.Controls.Add(this.splitContainer);
            this.Name = "PropertyCanvas";
            this.Size = new Size(741, 561);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public PropertyCanvas()
        {
            // Must run first, because the handlers attached below need the canvas and grid that
            // InitializeComponent creates.
            InitializeComponent();
            // Property Grid Control 과 Canvas 연결
            propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(propertyGrid_PropertyValueChanged);
            canvas.Items.SelectItemChanged += new EventHandler<SelectItemChangedEventArgs>(Items_SelectItemChanged);

            canvas.CreateDataPregress += new EventHandler<ProgressEventArgs>(canvas_CreateDataPregress);
        }

        public virtual void OnCreateDataPregress(ProgressEventArgs e)
        {
            // With no subscribers the delegate is null and raising the event is skipped.
            if (CreateDataPregress != null)
                CreateDataPregress(this, e);
        }

        void canvas_CreateDataPregress(object sender, ProgressEventArgs e)
        {
            OnCreateDataPregress(e);
        }

        /// <summary>
        /// The grid writes edits straight into its SelectedObject, so the canvas only needs a
        /// repaint to show the new value.
        /// </summary>
        void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            canvas.Invalidate();
        }

        // Property Grid 표시
        void Items_SelectItemChanged(object sender, SelectItemChangedEventArgs e)
        {
            propertyGrid.SelectedObject = e.Item;
        }

        public void Remove()
        {
            canvas.Remove();
            // Repaints so the removed item disappears from the canvas at once.
            canvas.Invalidate();
        }

        public void Save() 
        {
            canvas.Save(); 
        }

        public void Open()
        {
            canvas.Open();
            // Attaches the selection handler to canvas.Items as it stands after Open. The grid is
            // then cleared so that no item from before the open stays on display.
            canvas.Items.SelectItemChanged += new EventHandler<SelectItemChangedEventArgs>(Items_SelectItemChanged);
            
            propertyGrid.SelectedObject = null;
        }

        public DataTable GetRainfallData() { return canvas.GetRainfallData(); }
        
        public void CopyList(DateTime start) { canvas.CopyList(start); }
        public void CreateMiddle(DateTime start) { canvas.CreateMiddle(start); }
        
        public void RemoveAll() { canvas.RemoveAll(); }
        public void SaveAllRadarImage()
        {
            canvas.SaveAllRadarImage();
        }

        public Tool ActiveTool
        {
            set
            {
                canvas.ActiveTool = value;
            }
        }

        /// <summary>
        /// Stored on canvas.Items rather than on the canvas itself, unlike CurrentDate.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return canvas.Items.StartDate;
            }
            set
            {
                canvas.Items.StartDate = value;
            }
        }

        /// <summary>
        /// Unlike StartDate and TotalHour, setting the current date also repaints the canvas so it
        /// shows that hour.
        /// </summary>
        public DateTime CurrentDate
        {
            get
            {
                return canvas.CurrentDate;
            }
            set
            {
                canvas.CurrentDate = value;
                canvas.Invalidate();
            }
        }

        public DrawObjectList CurrentItem { get { return canvas.CurrentItem; } } 

        public int TotalHour
        {
            get
            {
                return canvas.Items.TotalHour;
            }
            set
            {
                canvas.Items.TotalHour = value;
            }
        }

        public bool IsVisibleName
        {
            get { return canvas.IsVisibleName; } 
            set { canvas.IsVisibleName = value; } 
        }

        public bool IsRadar
        {
            get { return canvas.IsRadar; }
            set { canvas.IsRadar = value; } 
        }
    }
}
