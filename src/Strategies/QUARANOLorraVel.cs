// The setting enums of QUARANOLorraVel, outside any namespace as the platform expects.
public enum vQUARANOLorraVel_EntryOrder_Type { Market, Limit }
/// <summary>
/// Eight stop modes, from fixed distances in ticks or pips, through trailing stops by ticks, pips,
/// percent or bar, to a break-even stop and a parabolic stop.
/// </summary>
public enum vQUARANOLorraVel_StopLoss_Type { StopLoss_Ticks, StopLoss_Pips, TrailStop_Ticks, TrailStop_Pips, TrailStop_Percent, TrailStop_by_Bar, BreakEven_Stop, ParabolicStop }
/// <summary>
/// Profit targets can be set in ticks, pips, currency or a bar count.
/// </summary>
public enum vQUARANOLorraVel_ProfTrgt_Type { Ticks, Pips, Currency, ProfitTarget_Bars }
public enum vQUARANOLorraVel_ATR_Type { ATR, Adaptive }
public enum vQUARANOLorraVel_Trend_Type { SMA, WMA, VWMA, TEMA, HMA, EMA, VMA, TMA }
public enum vQUARANOLorraVel_switch_buttons { Left, Right }
public enum vQUARANOLorraVel_PL_BOX_SIZE { Black, White }
/// <summary>
/// This enum and the four after it share the same seven price choices, so each indicator input has
/// its own type even though the members match.
/// </summary>
public enum vSuperTrend_Type_Input_Data { Close, Open, High, Low, Median, Typical, Weighted }
public enum vTWSTHACO_Type { Close, Open, High, Low, Median, Typical, Weighted }
public enum vQUARANOStochastic_Type { Close, Open, High, Low, Median, Typical, Weighted }
public enum vTWSTfilterLine_Tyoe { Close, Open, High, Low, Median, Typical, Weighted }
public enum vQUARANO_HighLow_AreaSuperTrend1_Type { Close, Open, High, Low, Median, Typical, Weighted }
/// <summary>
/// Four channel modes, separate from the input-data choice below.
/// </summary>
public enum vDonchianTrendMode_Tyoe { Default, Fast, Slow, Composite }
/// <summary>
/// Has one member more than the other price enums, High_Low, which the others lack.
/// </summary>
public enum vDonchianTrendMode_input_data_Tyoe { Close, Open, High, Low, Median, Typical, Weighted, High_Low }

namespace NinjaTrader.NinjaScript.Strategies
{
    using NinjaTrader.Cbi;
    
    public partial class QUARANOLorraVel : Strategy
    {
        /// <summary>
        /// Separate from chartWindow below; C# names are case-sensitive, so these are two fields.
        /// </summary>
        private NinjaTrader.Gui.Chart.Chart chartwindow;
        /// <summary>
        /// Four quantity controls, each a separate field.
        /// </summary>
        private NinjaTrader.Gui.Tools.QuantityUpDown myQuantityUpDown1;
        private NinjaTrader.Gui.Tools.QuantityUpDown myQuantityUpDown2;
        private NinjaTrader.Gui.Tools.QuantityUpDown myQuantityUpDown3;
        private NinjaTrader.Gui.Tools.QuantityUpDown myQuantityUpDown4;
        private NinjaTrader.NinjaScript.Indicators.TWSTHACO TWSTHACO1;
        private NinjaTrader.NinjaScript.Indicators.QUARANO123DonchianChannel QUARANO123DonchianChannel1;
        private NinjaTrader.NinjaScript.Indicators.QUARANOFibsFromPriorDay QUARANOFibsFromPriorDay1;
        private NinjaTrader.NinjaScript.Indicators.QUARANOFibsFromCurrentDay QUARANOFibsFromCurrentDay1;
        private NinjaTrader.NinjaScript.Indicators.QUARANO_HighLow_AreaSuperTrend QUARANO_HighLow_AreaSuperTrend1;

        private NinjaTrader.NinjaScript.Indicators.QUARANOStochastic mQUARANOStochastic1;
        private NinjaTrader.NinjaScript.Indicators.QUARANOOpeningRange BamaOpeningRange1;
        private NinjaTrader.NinjaScript.Indicators.TWSTsuperTrend mTWSTsuperTrend1;
        private NinjaTrader.NinjaScript.Indicators.TWSTfilterLine mTWSTfilterLine1;
        private NinjaTrader.NinjaScript.Indicators.TWSTtrendLiner TWSTtrendLiner1;
        /// <summary>
        /// Entry, stop and target orders come in four sets of three; each starts null, so no order
        /// exists for any set until one is assigned.
        /// </summary>
        private Order entryOrder = null;
        private Order stopOrder = null;
        private Order targetOrder = null;
        private Order entryOrder2 = null;
        private Order stopOrder_2 = null;
        private Order targetOrder_2 = null;
        private Order entryOrder3 = null;
        private Order stopOrder_3 = null;
        private Order targetOrder_3 = null;
        private Order entryOrder4 = null;
        private Order stopOrder_4 = null;
        private Order targetOrder_4 = null;
        /// <summary>
        /// Starts at zero; holds a running filled quantity, one counter per entry.
        /// </summary>
        private int sumFilled = 0;
        /// <summary>
        /// These three counters work like sumFilled, one each for the second, third and fourth
        /// entries.
        /// </summary>
        private int sumFilled2 = 0;
        private int sumFilled3 = 0;
        private int sumFilled4 = 0;
        /// <summary>
        /// All four trading switches start false, so long, short, automatic trading and indicator
        /// exits begin disabled.
        /// </summary>
        private bool longEntriesOn = false;
        private bool shortEntriesOn = false;
        private bool autoTradingOn = false;
        private bool indiExitOn = false;
        private System.Windows.Controls.Button BEvenStop;
        private System.Windows.Controls.Button ReversTrade;
        private System.Windows.Controls.Button btnStrategySettings;
        private System.Windows.Controls.Button longButton;
        private System.Windows.Controls.Button shortButton;
        private System.Windows.Controls.Button autoButton;
        private System.Windows.Controls.Button indiExitButton;
        private System.Windows.Controls.Button btnEntries;
        /// <summary>
        /// One close button for each of the four numbered slots.
        /// </summary>
        private System.Windows.Controls.Button Close_1;
        private System.Windows.Controls.Button Close_2;
        private System.Windows.Controls.Button Close_3;
        private System.Windows.Controls.Button Close_4;
        private System.Windows.Controls.Grid myGrid;
        private NinjaTrader.Gui.Tools.SimpleFont gPnLFont;
        /// <summary>
        /// Default bar brushes: green for up and red for down.
        /// </summary>
        private System.Windows.Media.Brush _barColorUp = System.Windows.Media.Brushes.Green;
        private System.Windows.Media.Brush _barColorDown = System.Windows.Media.Brushes.Red;
        /// <summary>
        /// Starts true, unlike the other drawing and toolbar flags here.
        /// </summary>
        private bool stopTSdrawing = true;
        /// <summary>
        /// Starts false; it holds whether the toolbar buttons have been added.
        /// </summary>
        private bool IsToolBarButtonAdded = false;
        /// <summary>
        /// Holds a chart reference apart from chartwindow above.
        /// </summary>
        private NinjaTrader.Gui.Chart.Chart chartWindow;
        private System.Windows.Controls.Button btnExitTrades;
        private System.Windows.Controls.Button btnBUYTrades;
        private System.Windows.Controls.Button btnSELLTrades;
        private System.Windows.Controls.Button btnTS;

        public QUARANOLorraVel()
        {
            // Runs in the constructor, so the license check is made when each strategy instance is
            // created.
            VendorLicense("QUARANO", "QUARANOLorraVel", "https://www.vendor.example/", "support@vendor.example");

        }

        private System.Windows.Controls.Button TIME_ON_OFF;
        private System.Windows.Controls.Button Daily_PLT;
        private System.Windows.Controls.Button Daily_LOSS;
        private System.Windows.Controls.Button Manually_trades;
        /// <summary>
        /// The daily profit, daily loss and trading-time switches start enabled; the manual-trades
        /// switch starts off.
        /// </summary>
        private bool Daily_PLPT = true;
        private bool Daily_LOSST = true;
        private bool manualTradesOff = true;
        private bool TIME_ON_OFFT = true;
        /// <summary>
        /// Both P&amp;L totals start at zero.
        /// </summary>
        private double RealizedPnL = 0;
        private double UnrealizedPnL = 0;
        /// <summary>
        /// These two strings start null until assigned.
        /// </summary>
        private string color;
        private string extraline;
        /// <summary>
        /// As an unassigned DateTime it holds DateTime.MinValue at first.
        /// </summary>
        private System.DateTime currentbartime;
        /// <summary>
        /// A bool field, so it is false until set; equity is not counted as okay to trade at the
        /// start.
        /// </summary>
        private bool EquityOkayToTrade;
        /// <summary>
        /// Both start at 0.0 as unassigned double fields.
        /// </summary>
        private double priorTradesCumProfit;
        private double dailyEquity_ClosedOpenCommishPnl;
        /// <summary>
        /// tapeLines holds strings and tapeBrushes holds brushes; both start empty.
        /// </summary>
        private System.Collections.Generic.Queue<string> tapeLines = new System.Collections.Generic.Queue<string>();
        /// <summary>
        /// tapeBrushes and tapeLines are separate queues, so nothing in their types keeps their
        /// counts equal.
        /// </summary>
        private System.Collections.Generic.Queue<System.Windows.Media.Brush> tapeBrushes = new System.Collections.Generic.Queue<System.Windows.Media.Brush>();
        /// <summary>
        /// Two instances of the same EMA indicator type, held in separate fields.
        /// </summary>
        private NinjaTrader.NinjaScript.Indicators.QuaranoEMA QuaranoEMA1;
        private NinjaTrader.NinjaScript.Indicators.QuaranoEMA QuaranoEMA2;
    }
}
