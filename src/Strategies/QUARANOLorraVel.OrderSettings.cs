/*
 * Declares the user inputs of the QUARANOLorraVel strategy as auto-properties on its partial
 * class. NinjaTrader reads each property's attributes to show it in the strategy's property grid:
 * NinjaScriptPropertyAttribute makes it a strategy parameter, Range bounds what the grid accepts,
 * and Display sets the label, tooltip, group and position. The inputs fall into per-entry bar
 * offsets, four parallel blocks of quantity, profit-target and stop settings, daily profit and
 * loss limits, a backtesting switch, and sizing and style choices for the on-chart P/L box. No
 * logic runs here; the values are only held on the strategy instance.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.SuperDom;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.Indicators;


using System;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using NinjaTrader.Gui.Tools;

using System;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using SharpDX;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;

using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.Indicators;
using System.Windows.Controls;
using NinjaTrader.Gui.Tools;

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Windows.Media;
using System.Windows;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;
using SharpDX;
using SharpDX.Mathematics.Interop;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using SharpDX.Mathematics.Interop;
using Draw = NinjaTrader.NinjaScript.DrawingTools.Draw;

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using SharpDX;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.Cbi;
using NinjaTrader.Data;


using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using System.Xml.Serialization;
using System.Windows.Media;

using System.Windows;

#endregion
//This namespace holds Strategies in this folder and is required. Do not change it. 


namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class QUARANOLorraVel : Strategy
	{

#region  Zone  User Input  

		#region [ NinjaScriptPropertyAttribute for Entry_ONLY_01  ]


			/// <summary>
			/// All four offset inputs share Range(-100, double.MaxValue), so the grid accepts
			/// values below zero down to -100. Because the type is double, fractional offsets such
			/// as 1.5 also pass. The p, b, c and e prefixes line up with entries 1 to 4 in the
			/// displayed names.
			/// </summary>
			[NinjaScriptPropertyAttribute]
			[Range(-100, double.MaxValue)]
			[Display(Name="03_Entry_1_Bar_Offset_Ticks.", Description="EntryOffset_Ticks", Order=47, GroupName="#1_Entry_Settings")]
			public double pEntryOffset_Ticks
			{ get; set; }

			/// <summary>
			/// Order 48 is also used by A_1_Entry_1_Qty, but that property sits in a different
			/// GroupName. Placement inside each group is therefore not affected by the shared
			/// number.
			/// </summary>
			[NinjaScriptPropertyAttribute]
			[Range(-100, double.MaxValue)]
			[Display(Name="04_Entry_2_Bar_Offset_Ticks.", Description="EntryOffset_Ticks", Order=48, GroupName="#1_Entry_Settings")]
			public double bEntryOffset_Ticks
			{ get; set; }

			/// <summary>
			/// Same bounds as the other offsets. The Order values 47 to 50 run in step with the 03
			/// to 06 prefixes in the displayed names.
			/// </summary>
			[NinjaScriptPropertyAttribute]
			[Range(-100, double.MaxValue)]
			[Display(Name="05_Entry_3_Bar_Offset_Ticks.", Description="EntryOffset_Ticks", Order=49, GroupName="#1_Entry_Settings")]
			public double cEntryOffset_Ticks
			{ get; set; }

			/// <summary>
			/// Last of the four offsets. It carries the e prefix while its displayed name says
			/// Entry_4.
			/// </summary>
			[NinjaScriptPropertyAttribute]
			[Range(-100, double.MaxValue)]
			[Display(Name="06_Entry_4_Bar_Offset_Ticks.", Description="EntryOffset_Ticks", Order=50, GroupName="#1_Entry_Settings")]
			public double eEntryOffset_Ticks
			{ get; set; }

			#endregion

		#region [ NinjaScriptPropertyAttribute for ProfTrgt_StopLoss  ]

        /// <summary>
        /// An int bounded at zero from below, so a quantity of 0 passes the grid check. The D block
        /// repeats this pattern, and the B and C blocks use the same quantity bounds.
        /// </summary>
        [NinjaScriptPropertyAttribute]
        [Range(0, int.MaxValue)]
        [Display(Name = "A_1_Entry_1_Qty", Description = "Number_Of_Contract", Order = 48, GroupName = "#1_Entry_Stops_Targets")]
        public int pEntry_1_Qty
        { get; set; }
		
		/// <summary>
		/// This input has no Range attribute because it is an enum. The grid offers the members of
		/// vQUARANOLorraVel_ProfTrgt_Type as its choices.
		/// </summary>
		[Display(Name = "A_2_ProfTarget_Type", Description = "ProfTarget_Type", Order = 49, GroupName = "#1_Entry_Stops_Targets")]
		[NinjaScriptPropertyAttribute]
		public vQUARANOLorraVel_ProfTrgt_Type ProfT_1_Currency
		{ get; set; }

        /// <summary>
        /// Declared as int, so a target can only be a whole number of ticks or currency units. The
        /// Description marks it as either, with ProfT_1_Currency in the same group choosing the
        /// type.
        /// </summary>
        [Display(Name = "A_3_ProfTarget_#1", Description = "ProfTarget_Ticks_or_Currency", Order = 50, GroupName = "#1_Entry_Stops_Targets")]
        [NinjaScriptPropertyAttribute]
        [Range(0, int.MaxValue)]
        public int pProfTrgt_1_Ticks
        { get; set; }
		

		/// <summary>
		/// Enum choice that sits next to pStopLoss_Ticks in the grid. The Description of that value
		/// says it is read as ticks, currency or percent.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="A_4_StopLoss_Type", Description="StopLoss_Type", Order=51, GroupName="#1_Entry_Stops_Targets")]
		public vQUARANOLorraVel_StopLoss_Type pStopLoss_Type
		{ get; set; }
		
		/// <summary>
		/// The type is double while the Range ceiling is int.MaxValue, so fractional values pass up
		/// to that bound. The Description gives 0.2 as a percent input meaning 20%, while the same
		/// field holds whole ticks or currency under the other stop types.
		/// </summary>
		[Display(Name="A_5_StopLoss_$_%_Ticks", Description="This Value Can Be Used On Ticks Currency Percent 0.2 that is 20%", Order=52, GroupName="#1_Entry_Stops_Targets")]
		[Range(0, int.MaxValue)]
		[NinjaScriptPropertyAttribute]
		public double pStopLoss_Ticks
		{ get; set; }
		
		/// <summary>
		/// The Description gives two uses for one number: a profit in ticks that moves the stop to
		/// breakeven, or a bar count for a trailing stop. Nothing here limits it to whole numbers.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="A_6_BE-Stop_Trigger/TrailStop_Bars", Description="Trigger Stop to Breakeven After ticks in Profit or can be used for trailstop bars", Order=53, GroupName="#1_Entry_Stops_Targets")]
		public double pBreakEven_stop
		{ get; set; }

		

		
		/// <summary>
		/// The three ParabStop inputs are each bounded only at zero. No attribute ties them
		/// together, so the grid accepts any mix of non-negative values, including an Accel above
		/// AccelMax.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="A_7_ParabStop_Accel", Description="ParabStop_Accel", Order=54, GroupName="#1_Entry_Stops_Targets")]
		public double pParabStop_Accel
		{ get; set; }
		
		/// <summary>
		/// Non-negative double. Its Order of 55 keeps it between the Accel and AccelStep inputs
		/// within the group.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="A_8_ParabStop_AccelMax", Description="ParabStop_AccelMax", Order=55, GroupName="#1_Entry_Stops_Targets")]
		public double pParabStop_AccelMax
		{ get; set; }
		
		/// <summary>
		/// Order 56 is shared with B_1_Entry_2_Qty, which lives in another group.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="A_9_ParabStop_AccelStep", Description="ParabStop_AccelStep", Order=56, GroupName="#1_Entry_Stops_Targets")]
		public double pParabStop_AccelStep
		{ get; set; }  
        #endregion

		  #region [ NinjaScriptPropertyAttribute for Entry_ONLY_02]

        /// <summary>
        /// The B block mirrors the A block input for input, under group #2_Entry_Stops_Targets with
        /// Order 56 to 64. The quantity keeps the p prefix while the other B inputs use b.
        /// </summary>
        [NinjaScriptPropertyAttribute]
        [Range(0, int.MaxValue)]
        [Display(Name = "B_1_Entry_2_Qty", Description = "Number_Of_Contract", Order = 56, GroupName = "#2_Entry_Stops_Targets")]
        public int pEntry_2_Qty
        { get; set; }
		
		/// <summary>
		/// Same enum as ProfT_1_Currency, chosen separately for the second entry.
		/// </summary>
		[Display(Name="B_2_ProfTarget_Type", Description="ProfTarget_Type", Order=57, GroupName="#2_Entry_Stops_Targets")]
		[NinjaScriptPropertyAttribute]
		public vQUARANOLorraVel_ProfTrgt_Type ProfT_2_Currency
		{ get; set; }
		
		/// <summary>
		/// Whole-number target for the second entry, bounded at zero like the first.
		/// </summary>
		[Display(Name="B_3_ProfTarget_#2", Description="ProfTarget_Ticks_or_Currency", Order=58, GroupName="#2_Entry_Stops_Targets")]
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		public int pProfTrgt_2_Ticks
		{ get; set; }
		
		/// <summary>
		/// Stop type for the second entry. It is independent of pStopLoss_Type, so each entry can
		/// use a different stop style.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="B_4_StopLoss_Type", Description="StopLoss_Type", Order=59, GroupName="#2_Entry_Stops_Targets")]
		public vQUARANOLorraVel_StopLoss_Type bStopLoss_Type
		{ get; set; }
		
		/// <summary>
		/// Same double-with-int-ceiling bounds as pStopLoss_Ticks, so the same percent example of
		/// 0.2 applies here.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="B_5_StopLoss_$_%_Ticks", Description="This Value Can Be Used On Ticks Currency Percent 0.2 that is 20%", Order=60, GroupName="#2_Entry_Stops_Targets")]
		public double bStopLoss_Ticks
		{ get; set; }
		
		/// <summary>
		/// Same dual-purpose breakeven or trailing-bar value as pBreakEven_stop, set for the second
		/// entry.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="B_6_BE-Stop_Trigger/TrailStop_Bars", Description="Trigger Stop to Breakeven After ticks in Profit or can be used for trailstop bars", Order=61, GroupName="#2_Entry_Stops_Targets")]
		public double bBreakEven_stop
		{ get; set; }

		
		
		/// <summary>
		/// Parabolic inputs for the B block. These repeat the non-negative bounds of the A block.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="B_7_ParabStop_Accel", Description="ParabStop_Accel", Order=62, GroupName="#2_Entry_Stops_Targets")]
		public double bParabStop_bAccel
		{ get; set; }
		
		/// <summary>
		/// Non-negative upper acceleration value for the B block.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="B_8_ParabStop_AccelMax", Description="ParabStop_AccelMax", Order=63, GroupName="#2_Entry_Stops_Targets")]
		public double bParabStop_bAccelMax
		{ get; set; }
		
		/// <summary>
		/// Order 64 here is shared with C_1_Entry_3_Qty in the next group.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="B_9_ParabStop_AccelStep", Description="ParabStop_AccelStep", Order=64, GroupName="#2_Entry_Stops_Targets")]
		public double bParabStop_bAccelStep
		{ get; set; }  
        #endregion
		
		    #region [ NinjaScriptPropertyAttribute for Entry_ONLY_03 ]
			
		/// <summary>
		/// The C block covers the third entry under group #3_Entry_Stops_Targets with Order 64 to
		/// 72. It follows the same property pattern as blocks A and B.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="C_1_Entry_3_Qty", Description="Number_Of_Contract", Order=64, GroupName="#3_Entry_Stops_Targets")]
		public int pEntry_3_Qty
		{ get; set; }
		
		/// <summary>
		/// Target type for the third entry.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="C_2_ProfTarget_Type", Description="ProfTarget_Type", Order=65, GroupName="#3_Entry_Stops_Targets")]
		public vQUARANOLorraVel_ProfTrgt_Type ProfT_3_Currency
		{ get; set; }
		
		/// <summary>
		/// Whole-number, non-negative target for the third entry.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="C_3_ProfTarget_#3", Description="ProfTarget_Ticks_or_Currency", Order=66, GroupName="#3_Entry_Stops_Targets")]
		public int pProfTrgt_3_Ticks
		{ get; set; }
		
		/// <summary>
		/// Stop type for the third entry.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="C_4_StopLoss_Type", Description="StopLoss_Type", Order=67, GroupName="#3_Entry_Stops_Targets")]
		public vQUARANOLorraVel_StopLoss_Type cStopLoss_Type
		{ get; set; }
		
		/// <summary>
		/// Fractional values pass, as with the other stop amounts.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="C_5_StopLoss_$_%_Ticks", Description="This Value Can Be Used On Ticks Currency Percent 0.2 that is 20%", Order=68, GroupName="#3_Entry_Stops_Targets")]
		public double cStopLoss_Ticks
		{ get; set; }

		
		
		
		
		/// <summary>
		/// Breakeven trigger or trailing-bar count for the third entry.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="C_6_BE-Stop_Trigger/TrailStop_Bars", Description="Trigger Stop to Breakeven After ticks in Profit or can be used for trailstop bars", Order=69, GroupName="#3_Entry_Stops_Targets")]
		public double cBreakEven_stop
		{ get; set; }
		
		/// <summary>
		/// Non-negative parabolic acceleration for the C block.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="C_7_ParabStop_Accel", Description="ParabStop_Accel", Order=70, GroupName="#3_Entry_Stops_Targets")]
		public double cParabStop_cAccel
		{ get; set; }
		
		/// <summary>
		/// Non-negative maximum for the C block.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="C_8_ParabStop_AccelMax", Description="ParabStop_AccelMax", Order=71, GroupName="#3_Entry_Stops_Targets")]
		public double cParabStop_cAccelMax
		{ get; set; }
		
		/// <summary>
		/// Order 72 is shared with D_1_Entry_4_Qty, which sits in a different group.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="C_9_ParabStop_AccelStep", Description="ParabStop_AccelStep", Order=72, GroupName="#3_Entry_Stops_Targets")]
		public double cParabStop_cAccelStep
		{ get; set; }  
        #endregion
		
		    #region [ NinjaScriptPropertyAttribute for Entry_ONLY_04 ]
			
		/// <summary>
		/// The D block covers the fourth entry under group #4_Entry_Stops_Targets with Order 72 to
		/// 80. Its displayed names start with D_, while most of its properties carry the e prefix.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="D_1_Entry_4_Qty", Description="Number_Of_Contract", Order=72, GroupName="#4_Entry_Stops_Targets")]
		public int pEntry_4_Qty
		{ get; set; }
		
		/// <summary>
		/// Target type for the fourth entry.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="D_2_ProfTarget_Type", Description="ProfTarget_Type", Order=73, GroupName="#4_Entry_Stops_Targets")]
		public vQUARANOLorraVel_ProfTrgt_Type ProfT_4_Currency
		{ get; set; }
		
		/// <summary>
		/// Whole-number, non-negative target for the fourth entry.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="D_3_ProfTarget_#4", Description="ProfTarget_Ticks_or_Currency", Order=74, GroupName="#4_Entry_Stops_Targets")]
		public int pProfTrgt_4_Ticks
		{ get; set; }
		
		/// <summary>
		/// Stop type for the fourth entry.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="D_4_StopLoss_Type", Description="StopLoss_Type", Order=75, GroupName="#4_Entry_Stops_Targets")]
		public vQUARANOLorraVel_StopLoss_Type eStopLoss_Type
		{ get; set; }
		
		/// <summary>
		/// Stop amount for the fourth entry; fractional values are accepted.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="D_5_StopLoss_$_%_Ticks", Description="This Value Can Be Used On Ticks Currency Percent 0.2 that is 20%", Order=76, GroupName="#4_Entry_Stops_Targets")]
		public double eStopLoss_Ticks
		{ get; set; }

		
		/// <summary>
		/// Breakeven trigger or trailing-bar count for the fourth entry.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, int.MaxValue)]
		[Display(Name="D_6_BE-Stop_Trigger/TrailStop_Bars", Description="Trigger Stop to Breakeven After ticks in Profit or can be used for trailstop bars", Order=77, GroupName="#4_Entry_Stops_Targets")]
		public double eBreakEven_stop
		{ get; set; }
		
		/// <summary>
		/// Non-negative parabolic acceleration for the D block.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="D_7_ParabStop_Accel", Description="ParabStop_Accel", Order=78, GroupName="#4_Entry_Stops_Targets")]
		public double eParabStop_eAccel
		{ get; set; }
		
		/// <summary>
		/// Non-negative maximum for the D block.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="D_8_ParabStop_AccelMax", Description="ParabStop_AccelMax", Order=79, GroupName="#4_Entry_Stops_Targets")]
		public double eParabStop_eAccelMax
		{ get; set; }
		
		/// <summary>
		/// Non-negative step for the D block; its Order of 80 is the highest in the entry groups.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="D_9_ParabStop_AccelStep", Description="ParabStop_AccelStep", Order=80, GroupName="#4_Entry_Stops_Targets")]
		public double eParabStop_eAccelStep
		{ get; set; }  
        #endregion

		      #region [ NinjaScriptPropertyAttribute for DailyMin_Max_Loss ] 

			
		/// <summary>
		/// The Description text is the same as the one on pDailyMaxGain_On. As a result, the
		/// tooltip does not tell these two switches apart.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="00_Extra_Profit", Description="DailyMaxGain_ON/OFF", Order=81, GroupName="D#4_Daily_PnL_Limit")]
		public bool extra_PnL
		{ get; set; }
		
		/// <summary>
		/// On/off switch shown with the profit amount that follows it.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="01_Use Daily ProfitLimt", Description="DailyMaxGain_ON/OFF", Order=82, GroupName="D#4_Daily_PnL_Limit")]
		public bool pDailyMaxGain_On
		{ get; set; }
		
		/// <summary>
		/// The limit is a non-negative double. The grid rejects negative amounts, so the loss limit
		/// below is also entered as a positive number.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="02_Daily ProfitLimt", Description="DailyMaxGain", Order=83, GroupName="D#4_Daily_PnL_Limit")]
		public double pDailyMaxGain_Amt
		{ get; set; }
		
		/// <summary>
		/// On/off switch shown with the loss amount that follows it.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="03_Use Daily LossLimt", Description="DailyMaxLoss_ON/OFF", Order=84, GroupName="D#4_Daily_PnL_Limit")]
		public bool pDailyMaxLoss_On
		{ get; set; }
		
		/// <summary>
		/// Bounded at zero like the profit limit.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Range(0, double.MaxValue)]
		[Display(Name="04_Daily LossLimt", Description="DailyMaxLoss", Order=85, GroupName="D#4_Daily_PnL_Limit")]
		public double pDailyMaxLoss_Amt
		{ get; set; }
		#endregion
		
		
		 #region [ NinjaScriptPropertyAttribute for Historical_or_Backtesting_Mode ] 
		
		/// <summary>
		/// Sits alone in the Historical/Backtesting group, so its Order of 84 does not compete with
		/// the daily-limit inputs. The Description asks the user to switch it off for real-time
		/// trading.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="Backtesting_Use_ONLY", Description="Please Turn it Off in RealTime trades", GroupName="Historical/Backtesting", Order=84)]
		public bool Historicla
		{ get; set; }
		
		#endregion
		
				#region [ NinjaScriptPropertyAttribute for PL_BOX_SIZE_Position & COLOR ] 

        /// <summary>
        /// Enum choice from vQUARANOLorraVel_switch_buttons.
        /// </summary>
        [NinjaScriptPropertyAttribute]
        [Display(Name = "1_Switch_Control_Buttons", Description = "Switch_Control_Buttons", Order = 85, GroupName = "P/L_BOX_Sizing & Colors")]
        public vQUARANOLorraVel_switch_buttons switchbutton
        { get; set; }
		
		
		/// <summary>
		/// Shares Order 85 with switchbutton in the same group. Order alone therefore does not fix
		/// which of the two is listed first; the 1_ and 2_ name prefixes are the only distinction.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[Display(Name="2_P/L_BOX_Color", Description="switch_color", Order=85, GroupName="P/L_BOX_Sizing & Colors")]
		public vQUARANOLorraVel_PL_BOX_SIZE PL_BOX
		{ get; set; }


        /// <summary>
        /// Unlike the inputs above, this int has no Range attribute. The grid accepts zero or
        /// negative sizes.
        /// </summary>
        [NinjaScriptPropertyAttribute]
        [Display(Name = "3_P/L_BOX_SIZE", Description = "changing the size of the P/L BOX on the chart", Order = 86, GroupName = "P/L_BOX_Sizing & Colors")]
        public int fontsize_BOX
        { get; set; }

		
        /// <summary>
        /// Also unbounded. Its Description reads DAILY_GOALS_BOX_SIZE, matching the pop-up message
        /// box it sizes by name.
        /// </summary>
        [NinjaScriptPropertyAttribute]
        [Display(Name = "4_POP_UP_MSG_SIZE", Description = "DAILY_GOALS_BOX_SIZE", Order = 87, GroupName = "P/L_BOX_Sizing & Colors")]
        public int POP_UP_BOX
        { get; set; }
		 #endregion
        /// <summary>
        /// Declared after the region closes, but the GroupName still places it in the
        /// P/L_BOX_Sizing &amp; Colors group, because regions only affect editor folding. It has no
        /// Range attribute, and its Description repeats the one on POP_UP_BOX.
        /// </summary>
        [NinjaScriptPropertyAttribute]
        [Display(Name = "5_T&S_Size", Description = "DAILY_GOALS_BOX_SIZE", Order = 88, GroupName = "P/L_BOX_Sizing & Colors")]
        public int TS_Size
        { get; set; }
#endregion
    }
}
