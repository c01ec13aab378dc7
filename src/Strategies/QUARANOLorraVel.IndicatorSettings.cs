/*
 * Lets chart buttons switch long entries, short entries, automatic trading and indicator exits on
 * and off, and declares the strategy's user-editable settings. OnButtonClick identifies the
 * clicked button by its object reference, its Name and its current label text. It then rewrites
 * the label and colors and sets the matching flag on the strategy class. Because the label text
 * decides which branch runs, the label itself holds each toggle's state between clicks. The
 * settings are auto-properties that NinjaTrader's property grid sorts by GroupName and Order;
 * those marked NinjaScriptProperty become strategy parameters, and each Brush setting has a hidden
 * string twin so the color can be saved to XML and read back.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.SuperDom;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.DrawingTools;

#endregion

//This namespace holds Strategies in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Strategies
{
public partial class QUARANOLorraVel : Strategy
    {
		
       #region Private Start 
	     #region Panel

         /// <summary>
         /// Each branch needs three things to match: the sender is that specific button field, its
         /// Name is that button's fixed name, and its label reads the state being left. A button
         /// whose text reads anything other than the two expected labels matches no branch, and the
         /// click changes nothing.
         /// </summary>
         private void OnButtonClick(object sender, RoutedEventArgs rea)
         {
             // Using as gives null instead of throwing when the sender is not a Button, so a click
             // from any other control simply fails the reference comparisons.
             Button button = sender as Button;
             // Example: clicking the long button while it reads "Long /OFF" lands here. The label
             // becomes "Long /ON", the background turns green with white text, and long entries
             // are switched on. For the long and short pairs the OFF test comes before the ON
             // test.
             if (button == longButton && button.Name == "LongButton" && button.Content.ToString() == "Long /OFF")
             {
  				button.Content = "Long /ON";
                longButton.Background = Brushes.Green;
				longButton.Foreground = Brushes.White;
				longButton.BorderBrush = Brushes.Cyan;
				// The Name is set to the value it already had, so the Name check still matches on
				// the next click.
				button.Name = "LongButton";
                // longEntriesOn records that long entries are switched on and is kept in step
                // with the "Long /ON" label.
                longEntriesOn = true;               
				// This return is needed because the label was just changed to "Long /ON", which
				// the later long branch tests for. Without it, the same click would fall through
				// and switch long entries straight back off.
				return;
            }   
			
			   if (button == shortButton && button.Name == "ShortButton" && button.Content.ToString() == "Short /OFF")
            {
                button.Content = "Short /ON";
                shortButton.Background = Brushes.Red;
                shortButton.Foreground = Brushes.White;
				shortButton.BorderBrush = Brushes.Cyan;
				button.Name = "ShortButton";
                // shortEntriesOn is kept in step with the "Short /ON" label in the same way.
                shortEntriesOn = true;
                // This return has the same purpose. Without it, the click would reach the "Short
                // /ON" branch and undo itself at once.
                return;
            }
             // This branch is reached only when the label already read "Long /ON" before the
             // click, because the OFF branch returns. It switches long entries off and restores
             // the black background with lime text.
             if (button == longButton && button.Name == "LongButton" && button.Content.ToString() == "Long /ON")
             {
               button.Content = "Long /OFF";
                longButton.Background = Brushes.Black;
				longButton.Foreground = Brushes.LimeGreen;		
				longButton.BorderBrush = Brushes.Cyan;
				button.Name = "LongButton";
                longEntriesOn = false;
				return;
            }
               // This reverses the short ON branch. "Short /ON" becomes "Short /OFF", the
               // background turns black with pink text, and shortEntriesOn becomes false.
               if (button == shortButton && button.Name == "ShortButton" && button.Content.ToString() == "Short /ON")
            {
                button.Content = "Short /OFF"; 
				shortButton.Background = Brushes.Black;
                shortButton.Foreground = Brushes.Pink;
				shortButton.BorderBrush = Brushes.Cyan;
				button.Name = "ShortButton";
                shortEntriesOn = false;
                return;
            }
			
			// The AUTO pair tests the ON label first, the opposite order from the long and short
			// pairs. autoButton must carry the Name "ExitButton" for either AUTO branch to match.
			if (button == autoButton && button.Name == "ExitButton" && button.Content.ToString() == "AUTO /ON")
            {
                button.Content = "AUTO /OFF"; 
				autoButton.Background = Brushes.Black;
                autoButton.Foreground = Brushes.Yellow;
				autoButton.BorderBrush = Brushes.Cyan;
				button.Name = "ExitButton";
                // autoTradingOn follows the AUTO label: false while it reads "AUTO /OFF", true
                // while it reads "AUTO /ON".
                autoTradingOn = false;
                // Without this return, the freshly written "AUTO /OFF" label would satisfy the
                // next branch and turn automatic trading back on in the same click.
                return;
            }
              // Example: a label of "AUTO /OFF" becomes "AUTO /ON" with a lime background and
              // black text, and autoTradingOn becomes true.
              if (button == autoButton && button.Name == "ExitButton" && button.Content.ToString() == "AUTO /OFF")
            {
                button.Content = "AUTO /ON";
                autoButton.Background = Brushes.Lime;
                autoButton.Foreground = Brushes.Black;
				autoButton.BorderBrush = Brushes.Cyan;
				button.Name = "ExitButton";
                autoTradingOn = true;
                return;
            }
			
			 // The Indi-Exit pair follows the same pattern. indiExitOn ends up true only
			 // while the label reads "Indi-Exit /ON".
			 if (button == indiExitButton && button.Name == "CloseButton" && button.Content.ToString() == "Indi-Exit /ON")
            {
                button.Content = "Indi-Exit /OFF";
                indiExitButton.Background = Brushes.Black;
                indiExitButton.Foreground = Brushes.Cyan;
				indiExitButton.BorderBrush = Brushes.Cyan;
				button.Name = "CloseButton";
                indiExitOn = false;
                // This return keeps the click from reaching the next branch, which tests for the
                // "Indi-Exit /OFF" label just written.
                return;
            }
               // The last branch needs no return because no test follows it. Both Indi-Exit
               // branches require indiExitButton to carry the Name "CloseButton".
               if (button == indiExitButton && button.Name == "CloseButton" && button.Content.ToString() == "Indi-Exit /OFF")
            {
                button.Content = "Indi-Exit /ON";
                indiExitButton.Background = Brushes.Blue;
                indiExitButton.Foreground = Brushes.White;
				indiExitButton.BorderBrush = Brushes.Cyan;
				button.Name = "CloseButton";
                indiExitOn = true;
            }
         }       
     #endregion Panel End
	#endregion Private Start 

		#region Background Colo and EMA indicator
		 /// <summary>
		 /// Order 0 places this switch at the top of the #0_EMA_Private_SetUp group.
		 /// NinjaScriptProperty makes it part of the strategy's parameter set, alongside the other
		 /// marked properties.
		 /// </summary>
		 [NinjaScriptProperty]
		 [Display(Name = "0_On/Off_EMA_Option. ", Description = "if this EMA option is enabled \n will turn off All other \n filters and indicators.", Order = 0, GroupName = "#0_EMA_Private_SetUp")]
		 public bool USE_EMA_Option { get; set; }
			
		/// <summary>
		/// Range(1, int.MaxValue) makes the property grid reject a fast period below 1, so zero or
		/// negative lengths cannot be entered there.
		/// </summary>
		[Display(Name="1_EMA-Fast", Description="Fast", Order=1, GroupName="#0_EMA_Private_SetUp")]
		[Range(1, int.MaxValue)]
		[NinjaScriptProperty]
		public int Fast
		{ get; set; }

		/// <summary>
		/// Slow has the same lower bound of 1. These attributes set no relation between Slow and
		/// Fast, so equal periods pass validation.
		/// </summary>
		[Display(Name="2_EMA-Slow", Description="Slow", Order=2, GroupName="#0_EMA_Private_SetUp")]
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		public int Slow
		{get; set;}

		 /// <summary>
		 /// EMA_Entry and EMA_Exit are independent switches, so they can be set in any of the four
		 /// on/off combinations.
		 /// </summary>
		 [NinjaScriptProperty]
           [Display(Name = "3_EMA_Entry", Description = "EMA_Entry Position Indicator Type.", Order = 3, GroupName = "#0_EMA_Private_SetUp")]
        public bool EMA_Entry { get; set; } 
		
		 [Display(Name = "4_EMA_Exit", Description = "EMA_Exit Position Indicator Type.", Order = 4, GroupName = "#0_EMA_Private_SetUp")]
		 [NinjaScriptProperty]
        public bool EMA_Exit { get; set; } 
				
        [Display(Name="5_BG_Colors", Description="BackGround Colors ", Order=5, GroupName="#0_EMA_Private_SetUp")]
        [NinjaScriptProperty]
        public bool BG_COLOR
        {get; set;}

		[NinjaScriptProperty]
        [Display(Name="6_OpenRange_Visual_ONLY", Description="OpenRange_Visual_ONLY ", Order=6, GroupName="#0_EMA_Private_SetUp")]
        public bool OpenRange_Visual_ONLY
        {get; set;}
    
		
        #region Background Color
        
        // rising colors
        [XmlIgnore]
        [Display(Name="7_EMA-Up B/G Color", Description="Panel background when EMA Rising", Order=7, GroupName="#0_EMA_Private_SetUp")]
        public Brush PanelColorRising
        { get; set; }

        /// <summary>
        /// The Brush property above is marked XmlIgnore, so this hidden string twin is what gets
        /// saved. Its getter turns the brush into text with Serialize.BrushToString, and its setter
        /// rebuilds the brush with Serialize.StringToBrush when the settings are loaded.
        /// Browsable(false) keeps the twin out of the property grid.
        /// </summary>
        [Browsable(false)]
        public string PanelColorRisingSerializable
        {
          
			get { return Serialize.BrushToString(PanelColorRising); }
            set { PanelColorRising = Serialize.StringToBrush(value); }
        }

        // falling color
        [XmlIgnore]
        [Display(Name="8_EMA-Down B/G Color ", Description="Panel background when EMA falling", Order=8, GroupName="#0_EMA_Private_SetUp")]
        public Brush PanelColorFalling
        { get; set; }

        /// <summary>
        /// The falling color uses the same pairing. Saving reads PanelColorFalling through this
        /// getter, and loading assigns it through the setter.
        /// </summary>
        [Browsable(false)]
        public string PanelColorFallingSerializable
        {
            get { return Serialize.BrushToString(PanelColorFalling); }
            set { PanelColorFalling = Serialize.StringToBrush(value); }
        }

        #endregion
	    #endregion Background Color and EMA indicator
 
		#region TrendLine
        [NinjaScriptProperty]
		[Display(Name="Number_of_lines", Description="Number_of_lines", Order=51, GroupName="#1TrendLine")]
		
		private int number_of_lines
		{ get; set; }
	
		
		[NinjaScriptProperty]
		[Display(Name="1_TrendLine Visual On/Off", Description="TrendLine", Order=52, GroupName="#1TrendLine")]
		private bool TRL
		{get; set;}
		
		/// <summary>
		/// Order 50 puts this value above the items ordered 53 to 56 in the #1TrendLine_Filter
		/// group.
		/// </summary>
		[Display(Name="1_TrendLine_Value", Description="TrendLine", Order=50, GroupName="#1TrendLine_Filter")]
		[NinjaScriptProperty]
		public int trender
        { get; set; }
		
		#region TrendLine Background Color
        
        // rising colors
        [XmlIgnore]
        [Display(Name="2_TrendLine-Up B/G Color", Description="Panel background when EMA Rising", Order=53, GroupName="#1TrendLine_Filter")]
        public Brush PanelColorRising_2
        { get; set; }

        /// <summary>
        /// This is the string twin for PanelColorRising_2 and follows the same save-and-load
        /// conversion as the EMA colors.
        /// </summary>
        [Browsable(false)]
        public string PanelColorRisingSerializable_2
        {
		
            get { return Serialize.BrushToString(PanelColorRising_2); }
            set { PanelColorRising_2 = Serialize.StringToBrush(value); }
        }

        // falling color
        [XmlIgnore]
        [Display(Name="3_TrendLine-Down B/G Color ", Description="Panel background when EMA falling", Order=54, GroupName="#1TrendLine_Filter")]
        public Brush PanelColorFalling_2
        { get; set; }

        /// <summary>
        /// This twin persists PanelColorFalling_2 the same way. Whatever string it stores is turned
        /// back into a brush through StringToBrush on load.
        /// </summary>
        [Browsable(false)]
        public string PanelColorFallingSerializable_2
        {
            get { return Serialize.BrushToString(PanelColorFalling_2); }
            set { PanelColorFalling_2 = Serialize.StringToBrush(value); }
		}

        #endregion
		
		
		/// <summary>
		/// entries and TRENDxite are separate switches in the same group, ordered 55 and 56.
		/// </summary>
		[NinjaScriptProperty]
   [Display(Name = "4_TrendLine Entry On/Off", Description = "TrendLine + G/R=Bars", Order = 55, GroupName = "#1TrendLine_Filter")]
		public bool entries { get; set; } 
		
		 [Display(Name = "5-TrendLine Exit On/Off", Description = "TrendLine + G/R=Bars", Order = 56, GroupName = "#1TrendLine_Filter")]
		 [NinjaScriptProperty]
        public bool TRENDxite { get; set; } 
		
			#endregion TrendLine
 	
 	#region EntryPlusEXIT 
	   
		/// <summary>
		/// Range(1, 4) declares the allowed span as one to four entries per direction.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="QUARANO_Entries_Per_Dirction", Description="Max number of entries", Order=1, GroupName="QUARANO_Entries")]
		[Range(1, 4)]
		private int Entries
		{ get; set; }
		
        #region Institutional Order Flow
          #region SuperTrend
          	/// <summary>
          	/// For an enum-typed property, the grid offers the enum's named members as the choices.
          	/// </summary>
          	[NinjaScriptProperty]
		  	[Display(Name = "A_1_Input_Data_Type", Description = "Input_Data_Type", Order = 1, GroupName = "#1_Adjusting_Indicators")]
		  	[Range(-100, int.MaxValue)]
       		public vSuperTrend_Type_Input_Data Input_Data_Type { get; set; } 
			
			  [NinjaScriptProperty]
			[Display(Name = "A_2_Trend_Mode_Type", Description = "Trend_Mode_Type", Order = 2, GroupName = "#1_Adjusting_Indicators")]
			[Range(-100, int.MaxValue)]
        	public vQUARANOLorraVel_ATR_Type SuperTrend_Type_ATR { get; set; } 
       	
		[Range(-100, int.MaxValue)]
		[NinjaScriptProperty]
		[Display(Name = "A_3_M/A_Type_Mode", Description = "MovingAverage_Type_Mode", Order = 3, GroupName = "#1_Adjusting_Indicators")]
        public vQUARANOLorraVel_Trend_Type SuperTrend_Type { get; set; } 
		
		 /// <summary>
		 /// Smoth is a double whose declared lower bound is -100.
		 /// </summary>
		 [NinjaScriptProperty]
		 [Display(Name = "A_4_M/A_Type_Value", Description = "MovingAverage_Type_Value", Order = 4, GroupName = "#1_Adjusting_Indicators")]
		 [Range(-100, double.MaxValue)]
		 public double Smoth { get; set; }
  
         // BarColorUp
         [XmlIgnore]
         [Display(Name="BarColorUp", Description="Color of up bars", Order=5, GroupName="#1_Adjusting_Indicators")]
         private Brush BarColorUp { get { return _barColorUp; } set { _barColorUp = value; } }
         /// <summary>
         /// Unlike the public color pairs, BarColorUp and its twin read and write the backing field
         /// _barColorUp directly. The brush, the grid value and the saved string therefore all go
         /// through that one field.
         /// </summary>
         [Browsable(false)]
         private string BarColorUpSerializable { get { return Serialize.BrushToString(_barColorUp); } set { _barColorUp = Serialize.StringToBrush(value); } }
         // BarColorDown
         [XmlIgnore]
         [Display(Name="BarColorDown", Description="Color of down bars", Order=6, GroupName="#1_Adjusting_Indicators")]
         private Brush BarColorDown { get { return _barColorDown; } set { _barColorDown = value; } }
         /// <summary>
         /// BarColorDown is paired the same way, with all access going through _barColorDown.
         /// </summary>
         [Browsable(false)]
         private string BarColorDownSerializable { get { return Serialize.BrushToString(_barColorDown); } set { _barColorDown = Serialize.StringToBrush(value); } }
		 
		   [NinjaScriptProperty]
		 	[Display(Name = "A_5_M/A_Type_Exit", Description = "M/A_Type_Mode Exit Position Indicator Type.", Order = 7, GroupName = "#1_Adjusting_Indicators")]
        	public bool SuperTrend_Exit { get; set; } 
        
		[Display(Name = "A_6_PaintBars", Order = 8, GroupName = "#1_Adjusting_Indicators")]
		[NinjaScriptProperty]
       public bool PaintBars { get; set; }
       
		 [NinjaScriptProperty]
		[Display(Name = "A_7_ShowArrows", Order = 9, GroupName = "#1_Adjusting_Indicators")]
        public bool Arrows { get; set; }

          #endregion SuperTrend 
          
          #region Stochastic
          	/// <summary>
          	/// Order values run on across the sections: A uses 1 to 9, B uses 10 to 15, C uses 16
          	/// to 20, D uses 21 to 25, E uses 26 to 31, F uses 32 to 35 and G uses 36 to 39. The
          	/// #1_Adjusting_Indicators group therefore reads as one ordered list.
          	/// </summary>
          	[Range(-100, int.MaxValue)]
			[NinjaScriptProperty]
		  	[Display(Name = "B_Filter_Stochastic_Data_Type", Description = "Stochastic_Data_Type", Order = 10, GroupName = "#1_Adjusting_Indicators")]
       		public vQUARANOStochastic_Type Stochastic_Type { get; set; } 
			
			  /// <summary>
			  /// pPremStochFast accepts 0 and upward.
			  /// </summary>
			  [Range(0, int.MaxValue)]
			  [NinjaScriptProperty]
			 [Display(Name = "B_1_Filter_PremStoch_filter_Value", Description = "PremStochFast", Order = 11, GroupName = "#1_Adjusting_Indicators")]
        	public int pPremStochFast { get; set; } 
		   
		 /// <summary>
		 /// Order, not the label prefix, sets the row position. B_3_EXIT_LEVEL (Order 12) is
		 /// therefore listed above B_2_Filter_Stochastic_Entry (Order 13). EXIT_LEVEL carries no
		 /// Range, so any double is accepted.
		 /// </summary>
		 [Display(Name = "B_3_EXIT_LEVEL", Order = 12, GroupName = "#1_Adjusting_Indicators")]
		[NinjaScriptProperty]
		public double EXIT_LEVEL
		{get; set;}
		
          [Display(Name = "B_2_Filter_Stochastic_Entry", Order = 13, GroupName = "#1_Adjusting_Indicators")]
		  [NinjaScriptProperty]
		  public bool PRM_Stochastiic
		  { get; set; }
  
		  [NinjaScriptProperty]
		  [Display(Name = "B_4_Filter_Stochastic_Exit", Order = 14, GroupName = "#1_Adjusting_Indicators")]
		  public bool PRMExit
		  {get; set;}

          [Display(Name = "B_5_Filter_Stochastic_Exit+BarsColors", Order = 15, GroupName = "#1_Adjusting_Indicators")]
		  [NinjaScriptProperty]
		  public bool PRMExit_mTWSTsuperTrend1
			{get; set;}
		
	      #endregion Stochastic
 
 		    #region BR
          	[NinjaScriptProperty]
			[Range(-100, int.MaxValue)]
		  	[Display(Name = "C_1_Filter_Input_data_Type", Description = "MovingAverage_Type_Mode", Order = 16, GroupName = "#1_Adjusting_Indicators")]
       		public vTWSTfilterLine_Tyoe BR_Filter_line_Tyoe { get; set; } 
			
		/// <summary>
		/// Likewise, C_3 (Order 17) is listed before C_2 Poles (Order 18). Both C values accept 0
		/// and upward.
		/// </summary>
		[Display(Name = "C_3_Filter_B/R_Line_Value", Description = "Blue/Red_Filter_Line_Adjuster  must match with bars_coloers", Order = 17, GroupName = "#1_Adjusting_Indicators")]
		[NinjaScriptProperty]
		 [Range(0, int.MaxValue)]
		public int AUGfilter
		{ get; set; }
		
		[NinjaScriptProperty]
		[Display(Name = "C_2_Filter_B/R_Line_Poles", Description = "Blue/Red_Filter_Line_Adjuster  must match with bars_coloers", Order = 18, GroupName = "#1_Adjusting_Indicators")]
		[Range(0, int.MaxValue)]
		public int Poles
		{ get; set; }
		
          [NinjaScriptProperty]
         [Display(Name = "C_4_Filter_B/R_Line_Entry", Order = 19, GroupName = "#1_Adjusting_Indicators")]
		 public bool BR_Filter_line
		 { get; set; }

          [NinjaScriptProperty]
		 [Display(Name = "C_5_Filter_B/R_Line_Exit", Order = 20, GroupName = "#1_Adjusting_Indicators")]
 		public bool BRExite
		{get; set;}
 		
	      #endregion

		  #region Channel
		  [Range(-100, int.MaxValue)]
		  [NinjaScriptProperty]
		  	[Display(Name = "D_1_Filter_Input_data_Type", Description = "D_1_MovingAverage_Type", Order = 21, GroupName = "#1_Adjusting_Indicators")]
       		public vDonchianTrendMode_input_data_Tyoe D_TrendMode_input_Tyoe { get; set; } 
			
			  [NinjaScriptProperty]
				[Display(Name = "D_2_Filter_D_Channel_Tyoe", Description = "D_1_MovingAverage_Type", Order = 22, GroupName = "#1_Adjusting_Indicators")]
		  	[Range(-100, int.MaxValue)]
        	public vDonchianTrendMode_Tyoe D_TrendMode_Tyoe { get; set; } 
			
			/// <summary>
			/// Channel takes 0 and upward.
			/// </summary>
			[Range(0, int.MaxValue)]
			[NinjaScriptProperty]
			[Display(Name="D_3_Filter_D_Channel_Value", Description="D-channel", Order=23, GroupName="#1_Adjusting_Indicators")]
			public int Channel
			{ get; set; }
					
            [NinjaScriptProperty]
           [Display(Name = "D_4_Filter_D_Channel_Entry", Description = "D_Channel", Order = 24, GroupName = "#1_Adjusting_Indicators")]
					public bool Use_Channel { get; set; } 
			
			 [NinjaScriptProperty]
		 [Display(Name = "D_5_Filter_D_Channel_Exit", Description = "D_Channel", Order = 25, GroupName = "#1_Adjusting_Indicators")]
 		public bool Use_Channel_Exit
		{get; set;}		
   		
		#endregion Channel

		#region HACO
			[Range(-100, int.MaxValue)]
		  	[Display(Name = "E_1_Filter_B/G_Data_Type", Description = "Green & Pink backgorund_filter", Order = 26, GroupName = "#1_Adjusting_Indicators")]
			[NinjaScriptProperty]
       		public vTWSTHACO_Type TWSTHACO1_Type { get; set; } 
       	
		/// <summary>
		/// D_On has a lower bound of 0.
		/// </summary>
		[Display(Name = "E_2_Filter_B/G_Value", Description = "Green & Pink backgorund_filter", Order = 27, GroupName = "#1_Adjusting_Indicators")]
		[Range(0, int.MaxValue)]
		[NinjaScriptProperty]
		public int D_On
		{ get; set; }
		
		#region HACO Background Color
        
        // rising colors
        [XmlIgnore]
        [Display(Name="E_3_HACO-Up B/G Color", Description="Panel background when EMA Rising", Order=28, GroupName="#1_Adjusting_Indicators")]
        public Brush PanelColorRising_3
        { get; set; }

        /// <summary>
        /// This is the string twin for the HACO rising color and uses the same BrushToString and
        /// StringToBrush round trip.
        /// </summary>
        [Browsable(false)]
        public string PanelColorRisingSerializable_3
        {
          
			get { return Serialize.BrushToString(PanelColorRising_3); }
            set { PanelColorRising_3 = Serialize.StringToBrush(value); }
        }

        // falling color
        [XmlIgnore]
        [Display(Name="E_4_HACO-Down B/G Color ", Description="Panel background when EMA falling", Order=29, GroupName="#1_Adjusting_Indicators")]
        public Brush PanelColorFalling_3
        { get; set; }

        /// <summary>
        /// This twin saves and restores PanelColorFalling_3.
        /// </summary>
        [Browsable(false)]
        public string PanelColorFallingSerializable_3
        {
            get { return Serialize.BrushToString(PanelColorFalling_3); }
            set { PanelColorFalling_3 = Serialize.StringToBrush(value); }
        }

        #endregion
		
		 [NinjaScriptProperty]
   [Display(Name = "E_5_Filter_B/G_Entry", Description = "Green & Pink backgorund_filter", Order = 30, GroupName = "#1_Adjusting_Indicators")]
		public bool HACO123 { get; set; } 
		
		 [Display(Name = "E_6_Filter_B/G_Exit", Description = "Green & Pink backgorund_filter", Order = 31, GroupName = "#1_Adjusting_Indicators")]
		 [NinjaScriptProperty]
        public bool HACO_Exit { get; set; } 
		#endregion HACO
		
		#region HiOp_LoHr		
		[Range(-100, int.MaxValue)]
		  	[Display(Name = "F_1_Filter_H/L_Area_Data_Type", Description = "D_1_HighLow_Data_Type", Order = 32, GroupName = "#1_Adjusting_Indicators")]
			[NinjaScriptProperty]
       		public vQUARANO_HighLow_AreaSuperTrend1_Type QUARANO_HighLow_Type { get; set; } 
			
			  /// <summary>
			  /// HighLow accepts 0 and upward.
			  /// </summary>
			  [Display(Name="F_2_Filter_H/L_Area_Value", Description="HighLow", Order=33, GroupName="#1_Adjusting_Indicators")]
			  [NinjaScriptProperty]
			[Range(0, int.MaxValue)]
		  public int HighLow
        { get; set; }

          [Display(Name = "F_3_Filter_H/L_Area_entry", Description = "HighLow_Entry", Order = 34, GroupName = "#1_Adjusting_Indicators")]
		  [NinjaScriptProperty]
		  public bool HighLow_entry
		  { get; set; }
  
		  [NinjaScriptProperty]
		  [Display(Name = "F_4_Filter_H/L_Area_Exit", Description = "HighLow_Exit", Order = 35, GroupName = "#1_Adjusting_Indicators")]
		  public bool HighLow_Exit
		  {get; set;}
		
		   	#endregion HiOp_LoHr
			
		#region Open_Range		
		 /// <summary>
		 /// TimeEditorKey gives this DateTime a time-of-day editor, so the range start and end are
		 /// entered as clock times.
		 /// </summary>
		 [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		 [NinjaScriptProperty]
		 [Display(Name = "G_1_Filter_Start_Range", Description = "StartRange_indicator", Order = 36, GroupName = "#1_Adjusting_Indicators")]
		 public DateTime StartRange
		 { get; set; }

        [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
        [Display(Name = "G_2_Filter_End_Range", Description = "EndRange_indicator", Order = 37, GroupName = "#1_Adjusting_Indicators")]
       [NinjaScriptProperty]
		   public DateTime EndRange
		 { get; set; }
		
		 /// <summary>
		 /// useOR and useOR_Exit have Orders 38 and 39, the same numbers used by the market-profile
		 /// settings. Those settings sit in "#Visual_plots", and Order only sorts rows within a
		 /// group.
		 /// </summary>
		 [NinjaScriptProperty]
		 [Display(Name = "G_3_Filter_Open_Range_Entry", Description = "long_trades_above & Short_trades_Below", Order = 38, GroupName = "#1_Adjusting_Indicators")]
		public bool useOR
		{ get; set; }
		 [NinjaScriptProperty]
		 [Display(Name = "G_4_Filter_Open_Range_Exit", Description = "long_trades_Exit Below OpenRange BOX & Short_trades_Exit Above OpenRange BOX", Order = 39, GroupName = "#1_Adjusting_Indicators")]
		public bool useOR_Exit
		{ get; set; }
		
  		
		#endregion Open_Range
		
		
		#region Market_Profile TPO Plot
		  /// <summary>
		  /// ELineHeight accepts 0 and upward.
		  /// </summary>
		  [NinjaScriptProperty]
		 [Display(Name = "I_1_ELineHeight_Market_Profile", Description = "ELineHeight", Order = 38, GroupName = "#Visual_plots")]
		 [Range(0, int.MaxValue)]
		public int ELineHeight
		{ get; set; }
		 [NinjaScriptProperty]
		 [Display(Name="I_0_Visual_Market_Profile", Order=39, GroupName="#Visual_plots")]
		 public bool UseDValueArea
		{ get; set; }
        #endregion Market_Profile TPO Plot
	   
		#region Fibs
		[NinjaScriptProperty]
		[Display(Name="I_2_Visual_FibsCurrentDay", Order=40, GroupName="#Visual_plots")]
		public bool Fibbcc
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="I_3_Visual_FibsPriortDay", Order=41, GroupName="#Visual_plots")]
		public bool PriorFibbcc
		{ get; set; }
		#endregion Fibs
   		
		#region longs AND shorts ENTERIES
		/// <summary>
		/// Long and Short are separate switches in the #Visual_plots group, ordered 42 and 43.
		/// </summary>
		[Display(Name = "I_4_Long_Entry", Order = 42, GroupName = "#Visual_plots")]
		 [NinjaScriptProperty]
		 public bool Long
		{ get; set; }
        
         [Display(Name = "I_5_Short_Entry", Order = 43, GroupName = "#Visual_plots")]
		 [NinjaScriptProperty]
		 public bool Short
		{ get; set; }
		#endregion ll OFF
		
		#region TIME TO TRADE filter
		#region Start Time
		 /// <summary>
		 /// STARTTIME and STOPTIME form the first trading window, and TIME is its on/off switch.
		 /// The second window repeats this pattern with the _2 names and Orders 47 to 49.
		 /// </summary>
		 [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		 [Display(Name = "H1_1_Start_Trading_1", Description=" Start_Trading_Time_1", Order = 44, GroupName = "#1_Adjusting_Indicators")]
		 [NinjaScriptProperty]
		 public DateTime STARTTIME
		 { get; set; }

        [Display(Name = "H1_2_Stop_Trading_1", Description = "Stop_Trading_Time_1", Order = 45, GroupName = "#1_Adjusting_Indicators")]
        [NinjaScriptProperty]
		 [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		 public DateTime STOPTIME
		 { get; set; }

		 [NinjaScriptProperty]
		 [Display(Name = "H1_3_Use Daily Time_1", Description = "ON/OFF_Trading_Time_1", Order = 46, GroupName = "#1_Adjusting_Indicators")]
		public bool TIME
		{ get; set; }
		#endregion Start Time
		
		#region Start Time
		 /// <summary>
		 /// This is the second window's start time. It uses the same time-of-day editor as the
		 /// first window.
		 /// </summary>
		 [NinjaScriptProperty]
		 [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		 [Display(Name = "H2_1_Start_Trading_2", Description=" Start_Trading_Time_2", Order = 47, GroupName = "#1_Adjusting_Indicators")]
		
		 public DateTime STARTTIME_2
		 { get; set; }

        [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		  [Display(Name = "H2_2_Stop_Trading_2", Description = "Stop_Trading_Time_2", Order = 48, GroupName = "#1_Adjusting_Indicators")]
        [NinjaScriptProperty]
		 public DateTime STOPTIME_2
		 { get; set; }

		 [NinjaScriptProperty]
		 [Display(Name = "H2_3_Use Daily Time_2", Description = "ON/OFF_Trading_Time_2", Order = 49, GroupName = "#1_Adjusting_Indicators")]
		 public bool TIME_2
		{ get; set; }
		#endregion Start Time
		#endregion TIME TO TRADE
		 
		#endregion Institutional Order Flow
     
        #region Entries
               
				
               /// <summary>
               /// BarsAgo sits in "#1_Entry_Settings", so its Order 45 does not collide with
               /// STOPTIME's Order 45 in another group. Range lets it take values from -10 upward.
               /// </summary>
               [Range(-10, int.MaxValue)]
                [NinjaScriptProperty]
                [Display(Name="01_Limit Order Cancel Bars", Description="Cancel Order After Bars Set In The Value Green & Red Bars ", Order=45, GroupName="#1_Entry_Settings")]
                public int BarsAgo
		        { get; set; }
				
					/// <summary>
					/// The entry order type is picked from the members of its enum. Order 46 places
					/// it after BarsAgo within the entry settings.
					/// </summary>
					[Display(Name = "02_Entry_Order_Type.", Description = "EntryOrder_Type", Order = 46, GroupName = "#1_Entry_Settings")]
		 [Range(-100, int.MaxValue)]
		  	[NinjaScriptProperty]
       		public vQUARANOLorraVel_EntryOrder_Type pEntryOrder_Type { get; set; } 
		#endregion Entries
		
		#endregion ENTERIES
}
}
