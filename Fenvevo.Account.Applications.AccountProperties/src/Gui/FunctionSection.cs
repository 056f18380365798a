/*
 * Builds a collapsible settings section that shows fifteen labelled text-box rows, one per numeric
 * property id. The constructor calls InitializeComponent, which creates the controls and lays them
 * out from the class's resources. It then hooks the panel's expand event. InitSectionEntity later
 * creates one PropertyEntity per id and stores the same id in each row panel's Tag. SectionPanel
 * and FlowPanel give the base class the outer collapsible panel and the inner flow panel that
 * holds the rows.
 */
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
	public class FunctionSection : PropSectionControl
	{
		public FunctionSection()
		{
			sectionId = "Function";

			InitializeComponent();
			// The subscription must come after InitializeComponent, because cpnlSection is only
			// created there and would still be null before it.
			cpnlSection.PanelExpanding +=cpnlSection_OnPanelExpanding;;
		}

        /// <summary>
        /// The constructor sets the default to "Function", and the setter can replace it at any
        /// time.
        /// </summary>
        public override string SectionId
        {
            get
            {
                return sectionId;
            }
            set
            {
                sectionId = value;
            }
        }

		/// <summary>
		/// Returns the AutoSizeCollapsible built in InitializeComponent, typed as a plain Panel.
		/// </summary>
		public override Panel SectionPanel
		{
			get
			{
				return cpnlSection;
			}
		}

		/// <summary>
		/// The flow panel holds the fifteen row panels in the order they were added in
		/// InitializeComponent.
		/// </summary>
		protected override Panel FlowPanel
		{
			get
			{
				return flowPanel;
			}
		}

        /// <summary>
        /// Each property id is written both into a PropertyEntity and into the Tag of its row panel
        /// as a boxed int. For example, printLevel1 gets 534 and pnlPrintLvl1.Tag is set to 534.
        /// The ids are not contiguous: copyLevel1 is 537, but copyLevel2 jumps to 544.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity entity = new SectionEntity();

            PropertyEntity printTotal = new PropertyEntity(513);
            this.pnlPrintTotal.Tag = 513;

            PropertyEntity printFull = new PropertyEntity(514);
            this.pnlPrintFull.Tag = 514;

            PropertyEntity printSingle = new PropertyEntity(515);
            this.pnlPrintSingle.Tag = 515;

            PropertyEntity printBlackWhite = new PropertyEntity(516);
            this.pnlPrintBlackWhite.Tag = 516;

            PropertyEntity copyTotal = new PropertyEntity(517);
            this.pnlCopyTotal.Tag = 517;

            PropertyEntity copyFull = new PropertyEntity(518);
            this.pnlCopyFull.Tag = 518;

            PropertyEntity copySingle = new PropertyEntity(519);
            this.pnlCopySingle.Tag = 519;

            PropertyEntity copyBlackWhite = new PropertyEntity(520);
            this.pnlCopyBlackWhite.Tag = 520;

            PropertyEntity faxReceive = new PropertyEntity(521);
            this.pnlFAXReceive.Tag = 521;

            PropertyEntity printLevel1 = new PropertyEntity(534);
            this.pnlPrintLvl1.Tag = 534;

            PropertyEntity printLevel2 = new PropertyEntity(535);
            this.pnlPrintLvl2.Tag = 535;

            PropertyEntity printLevel3 = new PropertyEntity(536);
            this.pnlPrintLvl3.Tag = 536;

            PropertyEntity copyLevel1 = new PropertyEntity(537);
            this.pnlCopyLvl1.Tag = 537;

            PropertyEntity copyLevel2 = new PropertyEntity(544);
            this.pnlCopyLvl2.Tag = 544;

            PropertyEntity copyLevel3 = new PropertyEntity(545);
            this.pnlCopyLvl3.Tag = 545;



            // The list order here differs from the on-screen order in flowPanel, where the three
            // level rows sit right after each Full row rather than after the fax row.
            entity.AddProperties(new PropertyEntity[]
            {  
                printTotal,
                printFull,
                printSingle,
                printBlackWhite,
                copyTotal,
                copyFull,
                copySingle,
                copyBlackWhite,
                faxReceive,
                printLevel1,
                printLevel2,
                printLevel3,
                copyLevel1,
                copyLevel2,
                copyLevel3
            });

            return entity;
        }
                 
		/// <summary>
		/// The components container owns cpnlSection, which was constructed with it. Base Dispose
		/// then releases the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (this.components != null) 
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on every panel before any properties are set and resumed afterwards,
		/// so the layout runs once instead of after each change. Position, size and text come from
		/// this class's resource file, keyed by each field's name, with "$this" as the key for the
		/// section itself.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionSection));
			this.components = new System.ComponentModel.Container();

			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();

            this.pnlPrintTotal = new System.Windows.Forms.Panel();
            this.tbPrintTotal = new System.Windows.Forms.TextBox();
            this.lblPrintTotal = new System.Windows.Forms.Label();

            this.pnlPrintFull = new System.Windows.Forms.Panel();
            this.tbPrintFull = new System.Windows.Forms.TextBox();
            this.lblPrintFull = new System.Windows.Forms.Label();

            this.pnlPrintLvl1 = new System.Windows.Forms.Panel();
            this.tbPrintLvl1 = new System.Windows.Forms.TextBox();
            this.print_fullcolor_level1 = new System.Windows.Forms.Label();

            this.pnlPrintLvl2 = new System.Windows.Forms.Panel();
            this.tbPrintLvl2 = new System.Windows.Forms.TextBox();
            this.print_fullcolor_level2 = new System.Windows.Forms.Label();

            this.pnlPrintLvl3 = new System.Windows.Forms.Panel();
            this.tbPrintLvl3 = new System.Windows.Forms.TextBox();
            this.print_fullcolor_level3 = new System.Windows.Forms.Label();

            this.pnlPrintSingle = new System.Windows.Forms.Panel();
            this.tbPrintSingle = new System.Windows.Forms.TextBox();
            this.lblPrintSingle = new System.Windows.Forms.Label();

            this.pnlPrintBlackWhite = new System.Windows.Forms.Panel();
            this.tbBlackWhite = new System.Windows.Forms.TextBox(); 
            this.lblPrintBlackWhite = new System.Windows.Forms.Label();

            this.pnlCopyTotal = new System.Windows.Forms.Panel();
            this.tbCopyTotal = new System.Windows.Forms.TextBox();
            this.lblCopyTotal = new System.Windows.Forms.Label();

            this.pnlCopyFull = new System.Windows.Forms.Panel();
            this.tbCopyFull = new System.Windows.Forms.TextBox();
            this.lblCopyFull = new System.Windows.Forms.Label();

            this.pnlCopyLvl1 = new System.Windows.Forms.Panel();
            this.tbCopyLvl1 = new System.Windows.Forms.TextBox();
            this.copy_fullcolor_level1 = new System.Windows.Forms.Label();

            this.pnlCopyLvl2 = new System.Windows.Forms.Panel();
            this.tbCopyLvl2 = new System.Windows.Forms.TextBox();
            this.copy_fullcolor_level2 = new System.Windows.Forms.Label();

            this.pnlCopyLvl3 = new System.Windows.Forms.Panel();
            this.tbCopyLvl3 = new System.Windows.Forms.TextBox();
            this.copy_fullcolor_level3 = new System.Windows.Forms.Label();

            this.pnlCopySingle = new System.Windows.Forms.Panel();
            this.tbCopySingle = new System.Windows.Forms.TextBox();
            this.lblCopySingle = new System.Windows.Forms.Label();

            this.pnlCopyBlackWhite = new System.Windows.Forms.Panel();
            this.tbCopyBlackWhite = new System.Windows.Forms.TextBox();
            this.lblCopyBlackWhite = new System.Windows.Forms.Label();

            this.pnlFAXReceive = new System.Windows.Forms.Panel();
            this.tbFAXReceive = new System.Windows.Forms.TextBox();
            this.lblFAXReceive = new System.Windows.Forms.Label();


            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();   
            
            this.pnlPrintTotal.SuspendLayout();
			this.pnlPrintFull.SuspendLayout();  
            this.pnlPrintLvl1.SuspendLayout();
            this.pnlPrintLvl2.SuspendLayout();
            this.pnlPrintLvl3.SuspendLayout();
            this.pnlPrintSingle.SuspendLayout();
            this.pnlPrintBlackWhite.SuspendLayout();
			this.pnlCopyTotal.SuspendLayout();
			this.pnlCopyFull.SuspendLayout();  
			this.pnlCopyLvl1.SuspendLayout();  
            this.pnlCopyLvl2.SuspendLayout();
            this.pnlCopyLvl3.SuspendLayout();
            this.pnlCopySingle.SuspendLayout();
			this.pnlCopyBlackWhite.SuspendLayout();
            this.pnlFAXReceive.SuspendLayout();
			this.SuspendLayout();
            
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.flowPanel);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			//
			resources.ApplyResources(this.flowPanel, "flowPanel");   
           
			this.flowPanel.Controls.Add(this.pnlPrintTotal);
            this.flowPanel.Controls.Add(this.pnlPrintFull);
            this.flowPanel.Controls.Add(this.pnlPrintLvl1);
            this.flowPanel.Controls.Add(this.pnlPrintLvl2);
            this.flowPanel.Controls.Add(this.pnlPrintLvl3);
            this.flowPanel.Controls.Add(this.pnlPrintSingle);
            this.flowPanel.Controls.Add(this.pnlPrintBlackWhite);
            this.flowPanel.Controls.Add(this.pnlCopyTotal);
			this.flowPanel.Controls.Add(this.pnlCopyFull);
            this.flowPanel.Controls.Add(this.pnlCopyLvl1);
            this.flowPanel.Controls.Add(this.pnlCopyLvl2);
            this.flowPanel.Controls.Add(this.pnlCopyLvl3);
            this.flowPanel.Controls.Add(this.pnlCopySingle);
            this.flowPanel.Controls.Add(this.pnlCopyBlackWhite);
            this.flowPanel.Controls.Add(this.pnlFAXReceive);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlPrintTotal
			// 
			resources.ApplyResources(this.pnlPrintTotal, "pnlPrintTotal");
			this.pnlPrintTotal.Controls.Add(this.tbPrintTotal);
			this.pnlPrintTotal.Controls.Add(this.lblPrintTotal);
            this.pnlPrintTotal.Name = "pnlPrintTotal";
			// 
			// tbPrintTotal
			// 
			resources.ApplyResources(this.tbPrintTotal, "tbPrintTotal");
            this.tbPrintTotal.Name = "tbPrintTotal";
			// 
			// lblPrintTotal
			// 
			resources.ApplyResources(this.lblPrintTotal, "lblPrintTotal");
			this.lblPrintTotal.Name = "lblPrintTotal";
			// 
			// pnlPrintFull
			// 
			resources.ApplyResources(this.pnlPrintFull, "pnlPrintFull");
			this.pnlPrintFull.Controls.Add(this.tbPrintFull);
			this.pnlPrintFull.Controls.Add(this.lblPrintFull);
            this.pnlPrintFull.Name = "pnlPrintFull";
			// 
			// tbPrintFull
			// 
			resources.ApplyResources(this.tbPrintFull, "tbPrintFull");
            this.tbPrintFull.Name = "tbPrintFull";
			// 
			// lblPrintFull
			// 
			resources.ApplyResources(this.lblPrintFull, "lblPrintFull");
			this.lblPrintFull.Name = "lblPrintFull";
            // 
            // pnlPrintLvl1
            // 
            resources.ApplyResources(this.pnlPrintLvl1, "pnlPrintLvl1");
            this.pnlPrintLvl1.Controls.Add(this.tbPrintLvl1);
            this.pnlPrintLvl1.Controls.Add(this.print_fullcolor_level1);
            this.pnlPrintLvl1.Name = "pnlPrintLvl1";
            // 
            // tbPrintLvl1
            // 
            resources.ApplyResources(this.tbPrintLvl1, "tbPrintLvl1");
            this.tbPrintLvl1.Name = "tbPrintLvl1";
            // 
            // print_fullcolor_level1
            // 
            resources.ApplyResources(this.print_fullcolor_level1, "print_fullcolor_level1");
            this.print_fullcolor_level1.Name = "print_fullcolor_level1";
            // 
            // pnlPrintLvl2
            // 
            resources.ApplyResources(this.pnlPrintLvl2, "pnlPrintLvl2");
            this.pnlPrintLvl2.Controls.Add(this.tbPrintLvl2);
            this.pnlPrintLvl2.Controls.Add(this.print_fullcolor_level2);
            this.pnlPrintLvl2.Name = "pnlPrintLvl2";
            // 
            // tbPrintLvl2
            // 
            resources.ApplyResources(this.tbPrintLvl2, "tbPrintLvl2");
            this.tbPrintLvl2.Name = "tbPrintLvl2";
            // 
            // print_fullcolor_level2
            // 
            resources.ApplyResources(this.print_fullcolor_level2, "print_fullcolor_level2");
            this.print_fullcolor_level2.Name = "print_fullcolor_level2";
            // 
            // pnlPrintLvl3
            // 
            resources.ApplyResources(this.pnlPrintLvl3, "pnlPrintLvl3");
            this.pnlPrintLvl3.Controls.Add(this.tbPrintLvl3);
            this.pnlPrintLvl3.Controls.Add(this.print_fullcolor_level3);
            this.pnlPrintLvl3.Name = "pnlPrintLvl3";
            // 
            // tbPrintLvl3
            // 
            resources.ApplyResources(this.tbPrintLvl3, "tbPrintLvl3");
            this.tbPrintLvl3.Name = "tbPrintLvl3";
            // 
            // print_fullcolor_level3
            // 
            resources.ApplyResources(this.print_fullcolor_level3, "print_fullcolor_level3");
            this.print_fullcolor_level3.Name = "print_fullcolor_level3";
            // 
            // pnlPrintSingle
            // 
            resources.ApplyResources(this.pnlPrintSingle, "pnlPrintSingle");
            this.pnlPrintSingle.Controls.Add(this.tbPrintSingle);
			this.pnlPrintSingle.Controls.Add(this.lblPrintSingle);
            this.pnlPrintSingle.Name = "pnlPrintSingle";
			// 
			// tbPrintSingle
			// 
			resources.ApplyResources(this.tbPrintSingle, "tbPrintSingle");
            this.tbPrintSingle.Name = "tbPrintSingle";
			// 
			// lblPrintSingle
			// 
			resources.ApplyResources(this.lblPrintSingle, "lblPrintSingle");
			this.lblPrintSingle.Name = "lblPrintSingle";
            // 
            // pnlPrintBlackWhite
            // 
            resources.ApplyResources(this.pnlPrintBlackWhite, "pnlPrintBlackWhite");
            this.pnlPrintBlackWhite.Controls.Add(this.tbBlackWhite);
			this.pnlPrintBlackWhite.Controls.Add(this.lblPrintBlackWhite);
            this.pnlPrintBlackWhite.Name = "pnlPrintBlackWhite";
			// 
			// tbBlackWhite
			// 
			resources.ApplyResources(this.tbBlackWhite, "tbBlackWhite");
            this.tbBlackWhite.Name = "tbBlackWhite";
			// 
			// lblPrintBlackWhite
			// 
			resources.ApplyResources(this.lblPrintBlackWhite, "lblPrintBlackWhite");
			this.lblPrintBlackWhite.Name = "lblPrintBlackWhite";
			// 
			// pnlCopyTotal
			// 
			resources.ApplyResources(this.pnlCopyTotal, "pnlCopyTotal");
			this.pnlCopyTotal.Controls.Add(this.tbCopyTotal);
			this.pnlCopyTotal.Controls.Add(this.lblCopyTotal);
			this.pnlCopyTotal.Name = "pnlCopyTotal";
			// 
			// tbCopyTotal
			// 
			resources.ApplyResources(this.tbCopyTotal, "tbCopyTotal");
			this.tbCopyTotal.Name = "tbCopyTotal";
			// 
			// lblCopyTotal
			// 
			resources.ApplyResources(this.lblCopyTotal, "lblCopyTotal");
			this.lblCopyTotal.Name = "lblCopyTotal";
			// 
			// pnlCopyFull
			//
			resources.ApplyResources(this.pnlCopyFull, "pnlCopyFull");  
			this.pnlCopyFull.Controls.Add(this.tbCopyFull);
			this.pnlCopyFull.Controls.Add(this.lblCopyFull);
			this.pnlCopyFull.Name = "pnlCopyFull";
			// 
			// tbCopyFull
			//
			resources.ApplyResources(this.tbCopyFull, "tbCopyFull");
			this.tbCopyFull.Name = "tbCopyFull";
			// 
			// lblCopyFull
			// 
			resources.ApplyResources(this.lblCopyFull, "lblCopyFull");
			this.lblCopyFull.Name = "lblCopyFull";
            // 
            // pnlCopyLvl1
            // 
            resources.ApplyResources(this.pnlCopyLvl1, "pnlCopyLvl1");
            this.pnlCopyLvl1.Controls.Add(this.tbCopyLvl1);
            this.pnlCopyLvl1.Controls.Add(this.copy_fullcolor_level1);
            this.pnlCopyLvl1.Name = "pnlCopyLvl1";
            // 
            // tbCopyLvl1
            // 
            resources.ApplyResources(this.tbCopyLvl1, "tbCopyLvl1");
            this.tbCopyLvl1.Name = "tbCopyLvl1";
            // 
            // copy_fullcolor_level1
            // 
            resources.ApplyResources(this.copy_fullcolor_level1, "copy_fullcolor_level1");
            this.copy_fullcolor_level1.Name = "copy_fullcolor_level1";
            // 
            // pnlCopyLvl2
            // 
            resources.ApplyResources(this.pnlCopyLvl2, "pnlCopyLvl2");
            this.pnlCopyLvl2.Controls.Add(this.tbCopyLvl2);
            this.pnlCopyLvl2.Controls.Add(this.copy_fullcolor_level2);
            this.pnlCopyLvl2.Name = "pnlCopyLvl2";
            // 
            // tbCopyLvl2
            // 
            resources.ApplyResources(this.tbCopyLvl2, "tbCopyLvl2");
            this.tbCopyLvl2.Name = "tbCopyLvl2";
            // 
            // copy_fullcolor_level2
            // 
            resources.ApplyResources(this.copy_fullcolor_level2, "copy_fullcolor_level2");
            this.copy_fullcolor_level2.Name = "copy_fullcolor_level2";
            // 
            // pnlCopyLvl3
            // 
            resources.ApplyResources(this.pnlCopyLvl3, "pnlCopyLvl3");
            this.pnlCopyLvl3.Controls.Add(this.tbCopyLvl3);
            this.pnlCopyLvl3.Controls.Add(this.copy_fullcolor_level3);
            this.pnlCopyLvl3.Name = "pnlCopyLvl3";
            // 
            // tbCopyLvl3
            // 
            resources.ApplyResources(this.tbCopyLvl3, "tbCopyLvl3");
            this.tbCopyLvl3.Name = "tbCopyLvl3";
            // 
            // copy_fullcolor_level3
            // 
            resources.ApplyResources(this.copy_fullcolor_level3, "copy_fullcolor_level3");
            this.copy_fullcolor_level3.Name = "copy_fullcolor_level3";
            // 
            // pnlCopySingle
            // 
            resources.ApplyResources(this.pnlCopySingle, "pnlCopySingle");
            this.pnlCopySingle.Controls.Add(this.tbCopySingle);
			this.pnlCopySingle.Controls.Add(this.lblCopySingle);
            this.pnlCopySingle.Name = "pnlCopySingle";
			// 
			// tbCopySingle
			// 
			resources.ApplyResources(this.tbCopySingle, "tbCopySingle");
            this.tbCopySingle.Name = "tbCopySingle";
			// 
			// lblCopySingle
			// 
			resources.ApplyResources(this.lblCopySingle, "lblCopySingle");
			this.lblCopySingle.Name = "lblCopySingle";
            // 
            // pnlCopyBlackWhite
            // 
            resources.ApplyResources(this.pnlCopyBlackWhite, "pnlCopyBlackWhite");
            this.pnlCopyBlackWhite.Controls.Add(this.tbCopyBlackWhite);
			this.pnlCopyBlackWhite.Controls.Add(this.lblCopyBlackWhite);
            this.pnlCopyBlackWhite.Name = "pnlCopyBlackWhite";
			// 
			// tbCopyBlackWhite
			// 
			resources.ApplyResources(this.tbCopyBlackWhite, "tbCopyBlackWhite");
            this.tbCopyBlackWhite.Name = "tbCopyBlackWhite";
			// 
			// lblCopyBlackWhite
			//  
			resources.ApplyResources(this.lblCopyBlackWhite, "lblCopyBlackWhite");
			this.lblCopyBlackWhite.Name = "lblCopyBlackWhite";
            // 
            // pnlFAXReceive
            // 
            resources.ApplyResources(this.pnlFAXReceive, "pnlFAXReceive");
            this.pnlFAXReceive.Controls.Add(this.tbFAXReceive);
			this.pnlFAXReceive.Controls.Add(this.lblFAXReceive);
            this.pnlFAXReceive.Name = "pnlFAXReceive";
			// 
			// tbFAXReceive
			// 
			resources.ApplyResources(this.tbFAXReceive, "tbFAXReceive");
            this.tbFAXReceive.Name = "tbFAXReceive";
			// 
			// lblFAXReceive
			//
			resources.ApplyResources(this.lblFAXReceive, "lblFAXReceive");
			this.lblFAXReceive.Name = "lblFAXReceive";	
			            
								
			// 
			// FunctionSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "FunctionSection";
			resources.ApplyResources(this, "$this");
             
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);   
            
            this.pnlPrintTotal.ResumeLayout(false);
			this.pnlPrintTotal.PerformLayout();
			this.pnlPrintFull.ResumeLayout(false);
			this.pnlPrintFull.PerformLayout(); 
            this.pnlPrintLvl1.ResumeLayout(false);
            this.pnlPrintLvl1.PerformLayout();
            this.pnlPrintLvl2.ResumeLayout(false);
            this.pnlPrintLvl2.PerformLayout();
            this.pnlPrintLvl3.ResumeLayout(false);
            this.pnlPrintLvl3.PerformLayout();
			this.pnlPrintSingle.ResumeLayout(false);
			this.pnlPrintSingle.PerformLayout(); 
			this.pnlPrintBlackWhite.ResumeLayout(false);
			this.pnlPrintBlackWhite.PerformLayout();
			this.pnlCopyTotal.ResumeLayout(false);
			this.pnlCopyTotal.PerformLayout();
			this.pnlCopyFull.ResumeLayout(false);
			this.pnlCopyFull.PerformLayout();
            this.pnlCopyLvl1.ResumeLayout(false);
            this.pnlCopyLvl1.PerformLayout();
            this.pnlCopyLvl2.ResumeLayout(false);
            this.pnlCopyLvl2.PerformLayout();
            this.pnlCopyLvl3.ResumeLayout(false);
            this.pnlCopyLvl3.PerformLayout();
			this.pnlCopySingle.ResumeLayout(false);
			this.pnlCopySingle.PerformLayout();
			this.pnlCopyBlackWhite.ResumeLayout(false);
			this.pnlCopyBlackWhite.PerformLayout();
			this.pnlFAXReceive.ResumeLayout(false);
			this.pnlFAXReceive.PerformLayout();  
			this.ResumeLayout(false);

		}           
		
		/// <summary>
		/// Backing field for SectionId.
		/// </summary>
		private string                          sectionId;
        private System.ComponentModel.IContainer components;
		private AutoSizeCollapsible cpnlSection;
		/// <summary>
		/// Child of cpnlSection and parent of all row panels.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlPrintTotal;
		private System.Windows.Forms.Label lblPrintTotal;
		private System.Windows.Forms.Panel pnlPrintFull;
		private System.Windows.Forms.Label lblPrintFull;
		private System.Windows.Forms.TextBox tbPrintTotal;
		private System.Windows.Forms.TextBox tbPrintFull;
        private System.Windows.Forms.Panel pnlPrintLvl1;
        private System.Windows.Forms.TextBox tbPrintLvl1;
        private System.Windows.Forms.Label print_fullcolor_level1;
        private System.Windows.Forms.Panel pnlPrintLvl2;
        private System.Windows.Forms.TextBox tbPrintLvl2;
        private System.Windows.Forms.Label print_fullcolor_level2;
        private System.Windows.Forms.Panel pnlPrintLvl3;
        private System.Windows.Forms.TextBox tbPrintLvl3;
        private System.Windows.Forms.Label print_fullcolor_level3;
        private System.Windows.Forms.Panel pnlPrintSingle;
        private System.Windows.Forms.TextBox tbPrintSingle;
        private System.Windows.Forms.Label lblPrintSingle;
        private System.Windows.Forms.Panel pnlPrintBlackWhite;
        /// <summary>
        /// The resource key "tbBlackWhite" must match this name, which drops the "Print" that the
        /// other print fields use.
        /// </summary>
        private System.Windows.Forms.TextBox tbBlackWhite;
        private System.Windows.Forms.Label lblPrintBlackWhite;
        private System.Windows.Forms.Panel pnlCopyTotal;
        private System.Windows.Forms.TextBox tbCopyTotal;
        private System.Windows.Forms.Label lblCopyTotal;
        private System.Windows.Forms.Panel pnlCopyFull;
        private System.Windows.Forms.TextBox tbCopyFull;
        private System.Windows.Forms.Label lblCopyFull;
        private System.Windows.Forms.Panel pnlCopyLvl1;
        private System.Windows.Forms.TextBox tbCopyLvl1;
        private System.Windows.Forms.Label copy_fullcolor_level1;
        private System.Windows.Forms.Panel pnlCopyLvl2;
        private System.Windows.Forms.TextBox tbCopyLvl2;
        private System.Windows.Forms.Label copy_fullcolor_level2;
        private System.Windows.Forms.Panel pnlCopyLvl3;
        private System.Windows.Forms.TextBox tbCopyLvl3;
        private System.Windows.Forms.Label copy_fullcolor_level3;
        private System.Windows.Forms.Panel pnlCopySingle;
        private System.Windows.Forms.TextBox tbCopySingle;
        private System.Windows.Forms.Label lblCopySingle;
		private System.Windows.Forms.Panel pnlCopyBlackWhite;
        private System.Windows.Forms.TextBox tbCopyBlackWhite;
        private System.Windows.Forms.Label lblCopyBlackWhite;
        private System.Windows.Forms.Panel pnlFAXReceive;
        private System.Windows.Forms.TextBox tbFAXReceive;
        private System.Windows.Forms.Label lblFAXReceive;


	}
}
