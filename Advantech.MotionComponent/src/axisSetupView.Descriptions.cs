/*
 * Shows a help text for the grid row the user moves into, in one of three languages. When a cell
 * is entered, the handler reads the setting name in the first column of the current row and the
 * current thread's UI culture name. A switch on the setting name and an if-chain on the culture
 * pick one text, which is written into the description label. Names with no case clear the label.
 * The method keeps no state of its own: each entry overwrites the label, so it shows the text for
 * the row entered last.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;
using System.Reflection;
using System.Resources;

namespace Advantech.MotionComponent
{
    public partial class axisSetupView : System.Windows.Forms.UserControl
    {

        #region support for AxisSetupView UI
        /// <summary>
        /// Culture names that are compared with the thread's UI culture name. The match is exact
        /// and case-sensitive, so "en-GB" picks the first branch of each chain, while "en-US" or
        /// plain "en" fail every test and land in the final else branch. In this method that else
        /// branch holds English text, so those cultures still read English.
        /// </summary>
        const string EN_STR = "en-GB";
        /// <summary>
        /// Picks the Simplified Chinese texts. Only this exact name matches. A culture reported as
        /// "zh-Hans", "zh-SG" or plain "zh" is not equal to it, falls through to the else branch
        /// and gets English.
        /// </summary>
        const string ZHCN_STR = "zh-CN";
        /// <summary>
        /// Picks the Traditional Chinese texts. Cultures such as "zh-HK" or "zh-Hant" are not equal
        /// to this string, so they get the English else-branch text, not these.
        /// </summary>
        const string ZHTW_STR = "zh-TW";

        /// <summary>
        /// Runs when a cell of the grid gains focus and sets lblDesp to the help text for that
        /// row's setting. It finds the row through the grid's CurrentCell, not through the event
        /// arguments. The text depends on the name in column 0 and on the UI culture read at the
        /// time of the call. The same row can therefore show a different language after the
        /// thread's culture changes.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Holds the culture name for this call. It is read once, so every test in the chosen
            // case compares against the same value.
            string LocalLanguage;
            // Row of the cell just entered. Any column of that row gives the same text, because
            // only column 0 of the row is read below.
            int index = dataGridView1.CurrentCell.RowIndex;

            // CultureInfo.ToString returns the culture name, such as "zh-TW". The invariant
            // culture's name is the empty string, which is why each chain also tests for "" next
            // to "en-GB". The culture is read on every entry, so a culture change on this thread
            // applies from the next cell entered.
            LocalLanguage = Thread.CurrentThread.CurrentUICulture.ToString();
            // The setting name held in column 0 is the switch key. Matching is exact and
            // case-sensitive: "ppu", or "PPU" with a trailing space, reaches the default case and
            // blanks the label. If that cell's Value is null, ToString is called on null and
            // throws before the label changes.
            switch (dataGridView1.Rows[index].Cells[0].Value.ToString())
            {            
                // Every case has the same shape: English for "en-GB" or the invariant culture,
                // Simplified Chinese for "zh-CN", Traditional Chinese for "zh-TW", and English for
                // anything else. For example, a UI culture of "de-DE" fails the first three tests
                // and reaches the else branch.
                case "PhyID":
                    // The first test accepts two names. With the invariant culture the empty name
                    // matches here, not in the else branch, although both show English.
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "The physical ID of source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "该轴的物理ID。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "該軸的物理ID。";
                    }
                    else
                    {
                        lblDesp.Text = "The physical ID of source axis.";
                    }
                    break;
                // The PPU text is built in three steps. The first assignment replaces whatever the
                // previous row left in the label, and the two += steps append further paragraphs
                // after a CR LF pair, which the label shows as line breaks. If the first step were
                // += as well, the previous row's text would stay in front.
                case "PPU":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        // The worked example in the text: a motor that moves 1 mm per pulse gets
                        // PPU 1, and one that moves 0.5 mm per pulse needs 2 pulses per millimetre
                        // and gets PPU 2. A commanded value of 1 then means one millimetre on both
                        // axes.
                        lblDesp.Text = "The pulse per unit(PPU) of source axis.It is a virtual unit.You can set PPU according to actual motor.This can mask the different precision of different motors. For example:";
                        lblDesp.Text += "\r\nX axis's motor: one pulse equals 1 millimeter; Y axis's motor: one pulse equals 0.5 millimeter. Then you can set X axis' PPU to be 1 and set Y axis' PPU to be 2. By doing that, we get the same physical unit for X axis and Y axis.";
                        // States the accepted range: integers of 1 or more. The label only
                        // describes this rule; nothing in this handler checks the value in the
                        // grid.
                        lblDesp.Text += "\r\nPPU value can only be integer greater than or equals to 1.";

                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        // The Simplified Chinese branch follows the same three-step build: one
                        // assignment followed by two appends, each starting with CR LF.
                        lblDesp.Text = "该轴的虚拟单位：PPU个脉冲/单位。可以根据实际的马达来设置PPU，以消除不同马达精度不同的问题。比如：";
                        lblDesp.Text += "\r\nX轴的马达：1个脉冲等于1mm；Y轴的马达：1个脉冲等于0.5mm。那么，你可以设置X轴的PPU为1，Y轴的PPU为2。这样就可以得到相同的X轴和Y轴的物理单位。";
                        lblDesp.Text += "\r\nPPU必须为大于或等于1的整数。";

                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        // The Traditional Chinese branch uses the same build and the same example
                        // numbers as the other two languages.
                        lblDesp.Text = "該軸的虛擬單位：PPU個脈衝/單位。可以根據實際的馬達來設置PPU，以消除不同馬達精度不同的問題。比如：";
                        lblDesp.Text += "\r\nX軸的馬達：1個脈衝等於1mm；Y軸的馬達：1個脈衝等於0.5mm。那麼，你可以設置X軸的PPU為1，Y軸的PPU為2。這樣就可以得到相同的X軸和Y軸的物理單位。";
                        lblDesp.Text += "\r\nPPU必須為大於或等於1的整數。";

                    }
                    else
                    {
                        // The else branch repeats the English three-step text, so a culture such
                        // as "en-US" or "ja-JP" gets the same paragraphs as "en-GB".
                        lblDesp.Text = "The pulse per unit(PPU) of source axis.It is a virtual unit.You can set PPU according to actual motor.This can mask the different precision of different motors. For example:";
                        lblDesp.Text += "\r\nX axis's motor: one pulse equals 1 millimeter; Y axis's motor: one pulse equals 0.5 millimeter. Then you can set X axis' PPU to be 1 and set Y axis' PPU to be 2. By doing that, we get the same physical unit for X axis and Y axis.";
                        lblDesp.Text += "\r\nPPU value can only be integer greater than or equals to 1.";

                    }
                    break;
                // The effective pulses per unit are PPU divided by this denominator, which allows
                // a fraction. Worked through: 100.5 pulses per millimetre cannot be set as an
                // integer PPU, but PPU 201 with denominator 2 gives 201 / 2 = 100.5. The text
                // comes in two parts: an assignment, then an append.
                case "PPU Denominator":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        // The first part ends with a trailing space, so the appended second part
                        // continues the same sentence without a line break. Only the later CR LF
                        // starts a new line.
                        lblDesp.Text = "The denominator of pulse per unit(PPU) of source axis.If the pulse number of a uint is not an integer, you can set the PPU and PPUDenominator, ";
                        lblDesp.Text += "the actual value is PPU/PPUDenoninator.\r\ne.g, if the pulse number of 1mm is 100.5, you can set PPU as 201 and PPUDenominator as 2 to implement.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        // In Chinese the value is described as the PPU numerator over this
                        // denominator. The same 201 / 2 = 100.5 example follows after a line
                        // break.
                        lblDesp.Text = "该轴虚拟单位（PPU）的分母。若每移动单位内对应的pulse数为非整数值，可通过PPU分子/PPU分母获取，PPU分子通过PPU进行设定，PPU分母通过此属性进行设定。";
                        lblDesp.Text += "\r\n例如，每移动1mm需要100.5pulse，可通过属性PPU设定值为201，将属性PPUDenominator设定值为2来实现实际PPU为100.5的目标。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "該軸虛擬單位（PPU）的分母。若每移動單位內對應的pulse數為非整數值，可通過PPU分子/PPU分母獲取，PPU分子通過PPU進行設定，PPU分母通過此屬性進行設定。";
                        lblDesp.Text += "\r\n例如，每移動1mm需要100.5pulse，可通過屬性PPU設定值為201，將屬性PPUDenominator設定值為2來實現實際PPU為100.5的目標。";
                    }
                    else
                    {
                        lblDesp.Text = "The denominator of pulse per unit(PPU) of source axis.If the pulse number of a uint is not an integer, you can set the PPU and PPUDenominator, ";
                        lblDesp.Text += "the actual value is PPU/PPUDenoninator.\r\ne.g, if the pulse number of 1mm is 100.5, you can set PPU as 201 and PPUDenominator as 2 to implement.";
                    
                    }
                    break;
                // The English texts name only a module range for the axis. The Chinese texts add
                // that it is the number of pulses for one full turn of a rotary axis.
                case "Module Range":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the module range for this axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的转矩（旋转轴转一周所需的Pulse数）。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的轉矩（旋轉軸轉一周所需的Pulse數）。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the module range for this axis.";
                    }
                    break;
                // First of four upper bounds (velocity, acceleration, deceleration, jerk) that
                // later texts refer to. Per those texts, Vel High must stay below this maximum
                // velocity.
                case "Max Velocity":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Configures the max velocity for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "配置该轴的最大速度。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "配置該軸的最大速度。";
                    }
                    else
                    {
                        lblDesp.Text = "Configures the max velocity for source axis.";
                    }
                    break;
                // Ceiling named by the Acc text, which requires Acc to be at or below Max Acc.
                case "Max Acc":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Configures the max acceleration for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "配置该轴的最大加速度。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "配置該軸的最大加速度。";
                    }
                    else
                    {
                        lblDesp.Text = "Configures the max acceleration for source axis.";
                    }
                    break;
                // Ceiling named by two later texts: both Dec and Kill Dec must be at or below Max
                // Dec.
                case "Max Dec":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Configures the max deceleration for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "配置该轴的最大减速度。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "配置該軸的最大減速度。";
                    }
                    else
                    {
                        lblDesp.Text = "Configures the max deceleration for source axis.";
                    }
                    break;
                // Upper bound on jerk, the rate of change of acceleration. The Chinese texts call
                // it the maximum "acceleration of acceleration". Unlike velocity, acceleration and
                // deceleration, no other text in this handler names it as a limit.
                case "Max Jerk":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Configures the max jerk for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "配置该轴的最大加加速度。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "配置該軸的最大加加速度。";
                    }
                    else
                    {
                        lblDesp.Text = "Configures the max jerk for source axis.";
                    }
                    break;
                // Start velocity in PPU per second. With the defaults the texts give, Vel Low 2000
                // and Vel High 8000, the rule Vel Low ≤ Vel High holds with room to spare. The
                // rule is only shown to the user; no check is made here.
                case "Vel Low":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the low velocity (start velocity) for source axis (Unit: PPU/S). This property value must be smaller than or equal to Vel High.The default value is 2000.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的初速度（单位:PPU/S）。该值必须小于或等于运行速度。默认值为2000。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的初速度（單位:PPU/S）。該值必須小於或等於運行速度。預設值為2000。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the low velocity (start velocity) for source axis (Unit: PPU/S). This property value must be smaller than or equal to Vel High.The default value is 2000.";
                    }
                    break;
                // Driving velocity in PPU per second, default 8000. Per the text it must exceed
                // Vel Low and be smaller than Max Velocity. With Vel Low at its default of 2000,
                // any Max Velocity above 8000 admits the default.
                case "Vel High":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the high velocity (driving velocity) for source axis (Unit:PPU/S). This property value must be smaller than Max Velocity and greater than Vel Low.The default value is 8000.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的运行速度（单位:PPU/S）。该值必须小于最大速度，大于初速度。默认值为8000。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的運行速度（單位:PPU/S）。該值必須小於最大速度，大於初速度。預設值為8000。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the high velocity (driving velocity) for source axis (Unit:PPU/S). This property value must be smaller than Max Velocity and greater than Vel Low.The default value is 8000.";
                    }
                    break;
                // Acceleration in PPU per second squared, default 10000, and at most Max Acc. The
                // "S2" in the unit text stands for seconds squared.
                case "Acc":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the acceleration for source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Acc.The default value is 10000.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的加速度（单位:PPU/S2）。该值必须小于或等于最大加速度。默认值为10000。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的加速度（單位:PPU/S2）。該值必須小於或等於最大加速度。預設值為10000。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the acceleration for source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Acc.The default value is 10000.";
                    }
                    break;
                // Deceleration counterpart of Acc: same unit, same default of 10000, and bounded
                // by Max Dec instead of Max Acc.
                case "Dec":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the deceleration for source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 10000.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的减速度（单位:PPU/S2）。该值必须小于或等于最大减速度。默认值为10000。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的減速度（單位:PPU/S2）。該值必須小於或等於最大減速度。預設值為10000。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the deceleration for source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 10000.";
                    }
                    break;
                // Deceleration used when a DI Stop halts the axis. Its default of 100000 is ten
                // times the Dec default of 10000, and the text still requires it to be at or below
                // Max Dec.
                case "Kill Dec":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the deceleration for DI Stop of source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 100000.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴DI Stop的减速度（单位:PPU/S2）。该值必须小于或等于最大减速度。默认值为100000。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸DI Stop的減速度（單位:PPU/S2）。該值必須小於或等於最大減速度。預設值為100000。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the deceleration for DI Stop of source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 100000.";
                    }
                    break;
                // The key reads Jerk, but the text describes a choice of velocity profile: 0, the
                // default, selects the T-curve (trapezoid), with the S-curve as the alternative.
                case "Jerk":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve for source axis.The default value is 0(T-curve).";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置速度类型：梯形或S型。默认值为0（梯形）。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置速度類型：梯形或S型。預設值為0（梯形）。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve for source axis.The default value is 0(T-curve).";
                    }
                    break;
                // First of four encoder feedback settings (mode, logic, source, maximum
                // frequency). Each gets its own case, so each row shows only its own sentence.
                case "Pulse In Mode":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the encoder feedback pulse input mode for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴编码器反馈脉冲输入模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸編碼器回饋脈衝輸入模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the encoder feedback pulse input mode for source axis.";
                    }
                    break;
                // Active logic level of the encoder feedback input. The Chinese texts speak of the
                // "valid logic level", the same phrase used for every later Logic key.
                case "Pulse In Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for encoder feedback pulse input signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置编码器反馈脉冲输入信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置編碼器回饋脈衝輸入信號的有效邏輯電平。";
                    }
                    else
                    {

                        lblDesp.Text = "Sets the active logic for encoder feedback pulse input signal.";
                    }
                    break;
                // Where the feedback pulses come from. The Simplified and Traditional texts use
                // different words for "data source", matching the vocabulary of each script.
                case "Pulse In Source":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the source for encoder feedback pulse input signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置反馈编码器脉冲输入信号的数据源。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置回饋編碼器脈衝輸入信號的資料來源。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the source for encoder feedback pulse input signal.";
                    }
                    break;
                // Upper frequency limit of the encoder input signal. The text gives no unit or
                // range, so none can be inferred from this handler.
                case "Pulse In Max Frequency":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the maximum frequency of encoder pulse input signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置反馈脉冲输入信号的最大频率。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置回饋脈衝輸入信號的最大頻率。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the maximum frequency of encoder pulse input signal.";
                    }
                    break;
                // Output side of the pulse interface: how command pulses are sent out, unlike the
                // Pulse In rows above, which describe encoder input.
                case "Pulse Out Mode":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the command pulse output mode for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的命令脉冲输出模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的命令脈衝輸出模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the command pulse output mode for source axis.";
                    }
                    break;
                // Enable or disable switch for reversing the pulse output pin. Here the two
                // Chinese texts end without a full stop, unlike most others.
                case "Pulse Out Reverse":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables reverse pulse out pin function for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁止该轴脉冲输出引脚反转功能";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁止該軸脈衝輸出引腳反轉功能";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables reverse pulse out pin function for source axis.";
                    }
                    break;
                // Describes alarm handling as reaction to a signal raised by the motor drive while
                // it is in alarm status. Alarm Logic and Alarm React below refine the same signal.
                case "Alarm Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables motion Alarm function for source axis. Alarm is a signal generated by motor drive when motor drive is in alarm status.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的运动报警功能。报警是当马达驱动器处在报警状态时产生的信号。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的運動報警功能。報警是當馬達驅動器處在報警狀態時產生的信號。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables motion Alarm function for source axis. Alarm is a signal generated by motor drive when motor drive is in alarm status.";
                    }
                    break;
                // A second alarm source: abnormal communication. Per the text, the axis stops
                // moving when such an alarm occurs while this is enabled.
                case "Alarm Comm Err Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enable/disable the communication abnormal alarm function of the axis. Alarm is the function of stopping motion of the axis when abnormal communication occurs.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的通讯异常报警功能。报警是当通讯异常产生时该轴停止运动功能。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的通訊異常報警功能。報警是當通訊異常產生時該軸停止運動功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enable/disable the communication abnormal alarm function of the axis. Alarm is the function of stopping motion of the axis when abnormal communication occurs.";
                    }
                    break;
                // Active logic level of the drive alarm signal described under Alarm Enable.
                case "Alarm Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for alarm signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置报警信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置報警信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for alarm signal.";
                    }
                    break;
                // How the axis reacts when the alarm signal becomes active. The reaction choices
                // themselves are not listed in the text.
                case "Alarm React":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the reacting mode for alarm signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置报警信号的反应模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置報警信號的反應模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the reacting mode for alarm signal.";
                    }
                    break;
                // First of four inputs (IN1, IN2, IN4, IN5) that share a set of three keys:
                // Enable, Logic and React. No IN3 keys appear in this switch, so a row named that
                // way reaches the default case and clears the label.
                case "IN1 Stop Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables motion IN1 Stop for source axis";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的IN1停止功能";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的IN1停止功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables motion IN1 Stop function for source axis.";
                    }
                    break;
                // Active level of the IN1 stop input. The Simplified Chinese text ends without a
                // full stop, while the Traditional one has one.
                case "IN1 Stop Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for IN1 Stop signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置IN1停止信号的有效逻辑电平";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置IN1停止信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for IN1 Stop signal.";
                    }

                    break;
                // Reaction mode for IN1 Stop. The wording differs slightly between the English
                // branches, but both say the same thing.
                case "IN1 Stop React":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the reacting mode for IN1 Stop signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置 IN1 停止信号的反应模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置 IN1 停止信號的反應模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the reacting mode for IN1 Stop.";
                    }
                    break;
                // Same pattern as IN1 Stop Enable, for input IN2.
                case "IN2 Stop Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables motion IN2 Stop for source axis";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的IN2停止功能";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的IN2停止功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables motion IN2 Stop function for source axis.";
                    }
                    break;
                // Active level of the IN2 stop input, worded as for IN1.
                case "IN2 Stop Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for IN2 Stop signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置IN2停止信号的有效逻辑电平";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置IN2停止信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for IN2 Stop signal.";
                    }

                    break;
                // Reaction mode when the IN2 stop input fires.
                case "IN2 Stop React":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the reacting mode for IN2 Stop signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置 IN2 停止信号的反应模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置 IN2 停止信號的反應模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the reacting mode for IN2 Stop.";
                    }
                    break;
                // Same pattern as IN1 Stop Enable, for input IN4.
                case "IN4 Stop Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables motion IN4 Stop for source axis";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的IN4停止功能";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的IN4停止功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables motion IN4 Stop function for source axis.";
                    }
                    break;
                // Active level of the IN4 stop input.
                case "IN4 Stop Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for IN4 Stop signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置IN4停止信号的有效逻辑电平";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置IN4停止信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for IN4 Stop signal.";
                    }
                    break;
                // Reaction mode when the IN4 stop input fires.
                case "IN4 Stop React":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the reacting mode for IN4 Stop signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置 IN4 停止信号的反应模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置 IN4 停止信號的反應模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the reacting mode for IN4 Stop.";
                    }
                    break;
                // Same pattern as IN1 Stop Enable, for input IN5, the last of the four stop
                // inputs.
                case "IN5 Stop Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables motion IN5 Stop for source axis";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的IN5停止功能";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的IN5停止功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables motion IN5 Stop function for source axis.";
                    }
                    break;
                // Active level of the IN5 stop input.
                case "IN5 Stop Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for IN5 Stop signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置IN5停止信号的有效逻辑电平";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置IN5停止信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for IN5 Stop signal.";
                    }

                    break;
                // Reaction mode when the IN5 stop input fires. The next block moves on to the
                // In-Position signal.
                case "IN5 Stop React":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the reacting mode for IN5 Stop signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置 IN5 停止信号的反应模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置 IN5 停止信號的反應模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the reacting mode for IN5 Stop.";
                    }
                    break;
                // Switches the In-Position function on or off. The Chinese texts keep the term
                // "In-Position" untranslated.
                case "Inp Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables In-Position function for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的In-Position功能。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的In-Position功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables In-Position function for source axis.";
                    }
                    break;
                // Active logic level of the In-Position signal, paired with Inp Enable above.
                case "Inp Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for In-Position signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置In-Position信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置In-Position信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for In-Position signal.";
                    }
                    break;
                // First of four ERC keys (logic, on time, off time, enable mode). Several of them
                // keep the untranslated signal name in their Chinese texts as well.
                case "Erc Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for ERC signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置ERC信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置ERC信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for ERC signal.";
                    }
                    break;
                // How long ERC stays active. The Chinese texts call it the closing time of the
                // signal, and no unit is given.
                case "Erc On Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the on-time length for ERC active.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置ERC信号的闭合时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置ERC信號的閉合時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the on-time length for ERC active.";
                    }
                    break;
                // The off-time partner of Erc On Time. The Chinese texts call it the opening
                // (disconnect) time.
                case "Erc Off Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the off-time length for ERC active.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置ERC信号的断开时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置ERC信號的斷開時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the off-time length for ERC active.";
                    }
                    break;
                // Despite "Mode" in the key, every text describes a plain enable or disable of the
                // ERC output.
                case "Erc Enable Mode":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables ERC Output for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的ERC输出。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的ERC輸出。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables ERC Output for source axis.";
                    }
                    break;
                // First of four SD keys: enable, logic, reaction and latch.
                case "Sd Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables the SD signal for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的SD信号。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的SD信號。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables the SD signal for source axis.";
                    }
                    break;
                // Active logic level of the SD signal.
                case "Sd Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for SD signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置SD信号有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置SD信號有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for SD signal.";
                    }
                    break;
                // Reaction mode when the SD signal becomes active.
                case "Sd React":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the reacting mode for SD signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置SD信号的反应模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置SD信號的反應模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the reacting mode for SD signal.";
                    }
                    break;
                // Latch control for SD. The Chinese texts keep the word "Latch" untranslated.
                case "Sd Latch":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the latch control for SD signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置SD信号的Latch控制。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置SD信號的Latch控制。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the latch control for SD signal.";
                    }
                    break;
                // A combined switch for the hardware limit signal, with no direction. HLMT+ and
                // HLMT- below split the same setting by direction.
                case "HLMT Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables the hardware limit signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用硬件极限。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用硬體極限。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables the hardware limit signal.";
                    }
                    break;
                // Positive-direction hardware limit. The Simplified text says "硬件" and the
                // Traditional text "硬體" for hardware, as in the other HLMT keys.
                case "HLMT+ Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables the positive hardware limit for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的正向硬件极限。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的正向硬體極限。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables the positive hardware limit for source axis.";
                    }
                    break;
                // Negative-direction hardware limit, mirroring HLMT+ Enable.
                case "HLMT- Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables the negative hardware limit for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的负向硬件极限。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的負向硬體極限。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables the negative hardware limit for source axis.";
                    }
                    break;
                // Active logic level shared by the hardware limit signals, next to the
                // per-direction HLMT+ and HLMT- Logic keys.
                case "HLMT Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for hardware limit signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置硬件极限信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置硬體極限信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for hardware limit signal.";
                    }
                    break;
                // Active logic level for the positive hardware limit alone.
                case "HLMT+ Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for hardware positive limit signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置硬件正向极限信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置硬體正向極限信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for hardware positive limit signal.";
                    }
                    break;
                // Active logic level for the negative hardware limit alone.
                case "HLMT- Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for hardware negative limit signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置硬件负向极限信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置硬體負向極限信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for hardware negative positive limit signal.";
                    }
                    break;
                // Reaction mode for the hardware limit signal. There is one key, not split by
                // direction.
                case "HLMT React":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the reacting mode for hardware limit signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置硬体极限信号的反应模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置硬體極限信號的反應模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the reacting mode for hardware limit signal.";
                    }
                    break;
                // Tolerance for the minus hardware limit. The text restricts its effect to MPG
                // (hand-wheel) operation. The Chinese texts add that this is so "for now".
                case "HLMT- Tolerance Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables the minus hardware limit tolerance function for source axis.The function is only active in MPG.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的负向硬件极限容差功能。此功能暂时仅使用在手轮(MPG)中。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的負向硬體極限容差功能。此功能暫時僅使用在手輪(MPG)中。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables the minus hardware limit tolerance function for source axis.The function is only active in MPG.";
                    }
                    break;
                // Positive-direction counterpart of the minus tolerance switch, also limited to
                // MPG use according to the text.
                case "HLMT+ Tolerance Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables the plus hardware limit tolerance function for source axis.The function is only active in MPG.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的正向硬件极限容差功能。此功能暂时仅使用在手轮(MPG)中。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的正向硬體極限容差功能。此功能暫時僅使用在手輪(MPG)中。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables the plus hardware limit tolerance function for source axis.The function is only active in MPG.";
                    }
                    break;
                // The size of the tolerance switched on by HLMT- Tolerance Enable. No unit is
                // stated.
                case "HLMT- Tolerance Value":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the tolerance value for minus hardware software limit.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的负向硬件极限容差值。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的負向硬體極限容差值。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the tolerance value for minus hardware software limit.";
                    }
                    break;
                // The size of the tolerance switched on by HLMT+ Tolerance Enable.
                case "HLMT+ Tolerance Value":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the tolerance value for plus hardware software limit.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的正向硬件极限容差值。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的正向硬體極限容差值。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the tolerance value for plus hardware software limit.";
                    }
                    break;
                // Software limit keys use Mel and Pel for the minus and plus sides in their Enable
                // keys, but N and P in their React and Value keys, as in SLMTN React. A key must
                // match these exact spellings to reach its case.
                case "SLMT Mel Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables the minus software limit for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的负向软件极限。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的負向軟體極限。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables the minus software limit for source axis.";
                    }
                    break;
                // Plus-side software limit switch. Its value and reaction are set under SLMTP
                // Value and SLMTP React.
                case "SLMT Pel Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables the plus software limit for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的正向软件极限。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的正向軟體極限。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables the plus software limit for source axis.";
                    }
                    break;
                // Reaction when the minus software limit is reached. This key uses the N suffix,
                // not "Mel".
                case "SLMTN React":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the reacting mode for minus software limit.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置负向软件极限的反应模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置負向軟體極限的反應模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the reacting mode for minus software limit.";
                    }
                    break;
                // Reaction when the plus software limit is reached.
                case "SLMTP React":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the reacting mode for plus software limit.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置正向软件极限的反应模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置正向軟體極限的反應模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the reacting mode for plus software limit.";
                    }
                    break;
                // Position of the minus software limit. No unit is stated in any of the languages.
                case "SLMTN Value":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the value for minus software limit.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置负向软件极限值。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置負向軟體極限值。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the value for minus software limit.";
                    }
                    break;
                // Position of the plus software limit.
                case "SLMTP Value":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the value for plus software limit.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置正向软件极限值。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置正向軟體極限值。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the value for plus software limit.";
                    }
                    break;
                // Software-limit counterpart of the HLMT tolerance switches. The text again
                // restricts it to MPG operation.
                case "SLMT- Tolerance Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables the minus software limit tolerance function for source axis.The function is only active in MPG.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的负向软件极限容差功能。此功能暂时仅使用在手轮(MPG)中。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的負向軟體極限容差功能。此功能暫時僅使用在手輪(MPG)中。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables the minus software limit tolerance function for source axis.The function is only active in MPG.";
                    }
                    break;
                // Plus-side software limit tolerance switch, also limited to MPG according to the
                // text.
                case "SLMT+ Tolerance Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables the plus software limit tolerance function for source axis.The function is only active in MPG.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的正向软件极限容差功能。此功能暂时仅使用在手轮(MPG)中。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的正向軟體極限容差功能。此功能暫時僅使用在手輪(MPG)中。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables the plus software limit tolerance function for source axis.The function is only active in MPG.";
                    }
                    break;
                // Size of the minus software limit tolerance.
                case "SLMT- Tolerance Value":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the tolerance value for minus software software limit.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的负向软件极限容差值。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的負向軟體極限容差值。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the tolerance value for minus software software limit.";
                    }
                    break;
                // Size of the plus software limit tolerance. This is the last of the limit keys;
                // homing settings follow.
                case "SLMT+ Tolerance Value":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the tolerance value for plus software software limit.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的正向软件极限容差值。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的正向軟體極限容差值。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the tolerance value for plus software software limit.";
                    }
                    break;
                // A distance used during homing, given in PPU in the English first branch and in
                // both Chinese texts. The Chinese texts keep the English term "home cross
                // distance".
                case "Home Cross Distance":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the home cross distance (Unit: PPU) for homing.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Homing运动的home cross distance（单位：PPU）。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Homing運動的home cross distance（單位：PPU）。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the home cross distance (Unit: Pulse) for homing.";
                    }
                    break;
                // Time in milliseconds. The Chinese texts describe it as a settling time after the
                // homing move.
                case "Home Adjust Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the home adjust time (Unit: ms) for homing.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Homing运动後的整定时间（单位：ms）。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Homing運動後的整定時間（單位：ms）。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the home adjust time (Unit: ms) for homing.";
                    }
                    break;
                // Stopping condition for the HomeEx() call named in the text. The call name is
                // shown unchanged in all three languages.
                case "Home Ex Switch Mode":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the stopping condition for HomeEx().";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置HomeEx()的停止条件。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置HomeEx()的停止條件。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the stopping condition for HomeEx().";
                    }
                    break;
                // Active logic level of the ORG (origin) signal used for homing.
                case "ORG Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for ORG signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置ORG信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置ORG信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for ORG signal.";
                    }
                    break;
                // Reaction mode when the ORG signal becomes active.
                case "ORG React":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the reacting mode for ORG signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置ORG信号的反应模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置ORG信號的反應模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the reacting mode for ORG signal.";
                    }
                    break;
                // Active logic level of the EZ signal. This key has only a Logic entry, with no
                // Enable or React key.
                case "EZ Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for EZ signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置EZ信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置EZ信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for EZ signal.";
                    }
                    break;
                // Whether the logical position counter is reset after homing completes.
                case "Home Reset Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables reset logical counter after homing for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴Homing运动后复位逻辑计数器。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸Homing運動後重定邏輯計數器。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables reset logical counter after homing for source axis.";
                    }
                    break;
                // Extra distance, in PPU, to travel after the original homing mode ends. Home
                // Offset Velocity sets the speed for that travel.
                case "Home Offset Distance":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the distance(Unit:PPU) to run after home original mode.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置HOME原有模式结束后再运行多长距离(单位：PPU)。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置HOME原有模式結束後再運行多長距離(單位：PPU)。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the distance to run after home original mode.";
                    }
                    break;
                // Speed for the Home Offset Distance travel. The texts refer to it by the property
                // name HomeOffsetDistance, not by the row label.
                case "Home Offset Velocity":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the velocity to run HomeOffsetDistance after home original mode.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置HOME原有模式结束后以多大的速度运行HomeOffsetDistance。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置HOME原有模式結束後以多大的速度運行HomeOffsetDistance。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the velocity to run HomeOffsetDistance after home original mode.";
                    }
                    break;
                // Switch for backlash correction. Backlash Pulses and Backlash Velocity give its
                // amount and speed.
                case "Backlash Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables corrective backlash for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的BackLash功能。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的Backlash功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables corrective backlash for source axis.";
                    }
                    
                    break;
                // Number of correction pulses. Per the text they are sent at each direction
                // change, before the command itself is output.
                case "Backlash Pulses":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the compensation pulse numbers for source axis.Whenever direction change occurs, the axis outputs backlash corrective pulses before sending commands.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的补偿脉冲数。一旦方向改变时，轴将在发送命令前，输出背隙补偿脉冲。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的補償脈衝數。一旦方向改變時，軸將在發送命令前，輸出背隙補償脈衝。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the compensation pulse numbers for source axis.Whenever direction change occurs, the axis outputs backlash corrective pulses before sending commands.";
                    }
                    break;
                // Speed at which the backlash correction pulses are output.
                case "Backlash Velocity":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the velocity for backlash signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Backlash信号的速度。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Backlash信號的速度。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the velocity for backlash signal.";
                    }
                    break;
                // Switch for vibration suppression of the mechanical system. The two timing keys
                // below describe how it acts.
                case "Vibration Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables suppress vibration of mechanical system for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的抑制机械系统振动功能。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的抑制機械系統振動功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables suppress vibration of mechanical system for source axis.";
                    }
                    break;
                // Shares its full text with Vibration Forward Time: after a move ends, one pulse
                // is sent in the negative direction and then one in the positive direction.
                case "Vibration Reverse Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the vibration suppressing timing for source axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴抑制振动的时间。该功能主要是通过完成命令运动后马上先负向输出单个脉冲，然后正向输出单个脉冲来实现抑制机械系统的振动。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸抑制振動的時間。該功能主要是通過完成命令運動後馬上先負向輸出單個脈衝，然後正向輸出單個脈衝來實現抑制機械系統的振動。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the vibration suppressing timing for source axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement.";
                    }
                    break;
                // Its text is identical to Vibration Reverse Time's in all three languages, so
                // selecting either row shows the same label.
                case "Vibration Forward Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the vibration suppressing timing for source axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴抑制振动的时间。该功能主要是通过完成命令运动后马上先负向输出单个脉冲，然后正向输出单个脉冲来实现抑制机械系统的振动。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸抑制振動的時間。該功能主要是通過完成命令運動後馬上先負向輸出單個脈衝，然後正向輸出單個脈衝來實現抑制機械系統的振動。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the vibration suppressing timing for source axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement.";
                    }
                    break;
                // Which physical axis's external signal drives this axis.
                case "Ext Master Src":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Indicates that axis is controlled by which physical axis's external signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "指示该轴被哪个轴的外来信号控制。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "指示該軸被哪個軸的外來信號控制。";
                    }
                    else
                    {
                        lblDesp.Text = "Indicates that axis is controlled by which physical axis's external signal.";
                    }
                    break;
                // When external drive is on, this enables choosing the driven axis through a
                // digital input channel.
                case "Ext Sel Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "When Ext.drive is enabled, this property enables driving axis selection by digital input channel.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "当外部驱动使能时，该属性通过数字输入通道使能轴驱动选择。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "當外部驅動使能時，該屬性通過數位輸入通道使能軸驅動選擇。";
                    }
                    else
                    {
                        lblDesp.Text = "When Ext.drive is enabled, this property enables driving axis selection by digital input channel.";
                    }
                    break;
                // Pulses output per active edge of the input pulse in hand-wheel mode. The text
                // gives the valid range as 1 to 10,000 and says other values are invalid; this
                // handler only displays that rule.
                case "Ext Pulse Num":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "The number of output driving pulses when an active edge of input pulse is accept in Hand Wheel mode. Range is from 1 to 10,000,other values are invalid.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "手轮模式时，输入脉冲边缘触发时输出的驱动脉冲。范围为1-10000，其他值无效。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "手輪模式時，輸入脈衝邊緣觸發時輸出的驅動脈衝。範圍為1-10000，其他值無效。";
                    }
                    else
                    {
                        lblDesp.Text = "The number of output driving pulses when an active edge of input pulse is accept in Hand Wheel mode. Range is from 1 to 10,000,other values are invalid.";
                    }
                    break;
                // JOG-mode counterpart of Ext Pulse Num. No range is given in its text.
                case "Ext Preset Num":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "The number of output driving pulses when an active edge of input pulse is accept in JOG mode.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "JOG模式时，输入脉冲边缘触发时输出的驱动脉冲。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "JOG模式時，輸入脈衝邊緣觸發時輸出的驅動脈衝。";
                    }
                    else
                    {
                        lblDesp.Text = "The number of output driving pulses when an active edge of input pulse is accept in JOG mode.";
                    }
                    break;
                // Pulse input mode for external drive, separate from the encoder Pulse In Mode key
                // earlier.
                case "Ext Pulse In Mode":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the pulse input mode for external drive.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置外部驱动的输入脉冲模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置外部驅動的輸入脈衝模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the pulse input mode for external drive.";
                    }
                    break;
                // Aux-Output of the axis while its group runs AddPathDwell(), as the text puts it.
                case "AuxOut Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables axis's Aux-Output in group's AddPathDwell() for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用Group中的Axis在AddPathDwell()期间的Aux-Output功能。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用Group中的Axis在AddPathDwell()期間的Aux-Output功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables axis's Aux-Output in group's AddPathDwell() for source axis.";
                    }
                    break;
                // On time of that Aux-Output during AddPathDwell(). No unit is stated.
                case "AuxOut Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets axis's Aux-Output on time in group's AddPathDwell() for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Group中的Axis在AddPathDwell()期間的Aux-Output信号的开通时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Group中的Axis在AddPathDwell()期間的Aux-Output信號的開通時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets axis's Aux-Output on time in group's AddPathDwell() for source axis.";
                    }

                    break;
                // Lets the axis digital output act as a general-purpose output.
                case "GenDo Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables axis DO as general DO function for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的DO作为通用DO的功能。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的DO作為通用DO的功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables axis DO as general DO function for source axis.";
                    }
                    break;
                // First of several comparator keys (enable, source, method, pulse mode, logic,
                // width). The Chinese texts keep "Comparator" in English.
                case "Compare Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables axis comparator for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的Comparator功能。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的Comparator功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables axis comparator for source axis.";
                    }
                    break;
                // Data source the comparator works on.
                case "Compare Source":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the source for comparator.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Comparator的数据源。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Comparator的資料來源。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the source for comparator.";
                    }
                    break;
                // Comparison method used by the comparator.
                case "Compare Method":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the method for comparator.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Comparator的比较方法。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Comparator的比較方法。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the method for comparator.";
                    }
                    break;
                // Pulse mode of the comparator output.
                case "Compare Pulse Mode":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the pulse mode for comparator.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Comparator的脉冲模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Comparator的脈衝模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the pulse mode for comparator.";
                    }
                    break;
                // Active logic level of the comparator output pulse.
                case "Compare Pulse Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for comparator's pulse.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Comparator脉冲的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Comparator脈衝的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for comparator's pulse.";
                    }
                    break;
                // Comparator pulse width with no range or unit, unlike the Ex key that follows.
                case "Compare Pulse Width":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the pulse width for comparator.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Comparator的脉冲宽度。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Comparator的脈衝寬度。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the pulse width for comparator.";
                    }
                    break;
                // Extended pulse width. The English first branch and both Chinese texts give a
                // range of 0 to 85899345 in microseconds, while the else branch gives the short
                // sentence alone.
                case "Compare Pulse Width Ex":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the pulse width for comparator.The range is 0-85899345,the unit is us.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Comparator的脉冲宽度。范围为0-85899345,单位us。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Comparator的脈衝寬度。範圍為0-85899345,單位us。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the pulse width for comparator.";
                    }

                    break;
                // Switch for the axis latch function. The buffered variant has its own switch
                // under Latch Buf Enable.
                case "Latch Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables latch function for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的Latch功能。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的Latch功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables latch function for source axis.";
                    }
                    break;
                // Active logic level of the latch signal.
                case "Latch Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for latch signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Latch信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Latch信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for latch signal.";
                    }
                    break;
                // Switch for the latch buffer. The Latch Buf keys that follow configure it.
                case "Latch Buf Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables latch buffer function for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的Latch Buffer功能。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的Latch Buffer功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables latch Buffer function for source axis.";
                    }
                    break;
                // Minimum distance between two consecutive latches. The English first branch and
                // both Chinese texts give the unit as pulses.
                case "Latch Buf Min Dist":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the minimal interval(Unit:Pulse) of latch buffer for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置相邻两次latch的最小间隔（单位为Pulse）。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置相鄰兩次latch的最小間隔（單位為Pulse）。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the minimal interval(Unit:PPU) of latch buffer for source axis.";
                    }
                    break;
                // Number of latched entries that triggers a latch event.
                case "Latch Buf Event Num":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the number of latched data to trigger latch event for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置触发Latch事件的Latch数据个数。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置觸發Latch事件的Latch數據個數。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the number of latched data to trigger latch event for source axis.";
                    }
                    break;
                // Whether the buffer records command or actual position, as the Chinese texts
                // spell out. The English texts only say "source".
                case "Latch Buf Source":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the source of latch buffer for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴Latch Buffer的数据源（记录的是命令位置还是实际位置）。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸Latch Buffer的資料來源（記錄的是命令位置還是實際位置）。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the source of latch buffer for source axis.";
                    }
                    break;
                // Which axis's data is recorded when a latch occurs.
                case "Latch Buf AxisID":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the axis ID of which data to latch from of latch buffer for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置latch时记录的是哪个轴的数据。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置latch時記錄的是哪個軸的資料。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the axis ID of which data to latch from of latch buffer for source axis.";
                    }
                    break;
                // Trigger method for the latch buffer. The key name points to edges, but the text
                // gives no edge names.
                case "Latch Buf Edge":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the trigger method of latch buffer for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Latch buffer的触发方式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Latch buffer的觸發方式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the trigger method of latch buffer for source axis.";
                    }
                    break;
                // Switch for the CAM DO function. The CamDO keys below set its logic, source,
                // mode, direction and limits.
                case "CamDO Enable":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Enables/Disables CAM DO function for source axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "使能/禁用该轴的CAM DO功能。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "使能/禁用該軸的CAM DO功能。";
                    }
                    else
                    {
                        lblDesp.Text = "Enables/Disables CAM DO function for source axis.";
                    }
                    break;
                // Active logic level of the CAM DO output.
                case "CamDO Logic":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for CAM DO signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置CAM DO信号的有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置CAM DO信號的有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for CAM DO signal.";
                    }
                    break;
                // Source the CAM DO compare works on.
                case "CamDO Compare Source":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the compare source for CAM DO signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置CAM DO信号的比较数据源。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置CAM DO信號的比較資料來源。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the compare source for CAM DO signal.";
                    }
                    break;
                // Operating mode of CAM DO.
                case "CamDO Mode":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the mode for CAM DO signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置CAM DO信号的模式。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置CAM DO信號的模式。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the mode for CAM DO signal.";
                    }
                    break;
                // Direction setting of CAM DO.
                case "CamDO Direction":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the direction for CAM DO.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置CAM DO的方向。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置CAM DO的方向。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the direction for CAM DO.";
                    }
                    break;
                // Lower bound of the CAM DO window. Its pair is CamDO High Limit.
                case "CamDO Low Limit":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the low limit for CAM DO signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置CAM DO信号的低极限。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置CAM DO信號的低極限。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the low limit for CAM DO signal.";
                    }
                    break;
                // Upper bound of the CAM DO window.
                case "CamDO High Limit":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the high limit for CAM DO signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置CAM DO信号的高极限。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置CAM DO信號的高極限。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the high limit for CAM DO signal.";
                    }
                    break;
                // Source of the simulated start. The Chinese texts describe it as the trigger
                // source for synchronized start and stop.
                case "Simulate Start Source":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the simulate start source for this axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的同步启停触发源。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的同步啟停觸發源。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the simulate start source for this axis.";
                    }
                    break;
                // First of eight filter-time keys (ALM, LMT+, LMT-, ORG, IN1, IN2, IN4, IN5). None
                // of them states a unit.
                case "ALM Filter Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets filter time of Alarm signal for this axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的ALM信号的滤波时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的ALM信號的濾波時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets filter time of Alarm signal for this axis.";
                    }
                    break;
                // Filter time for the positive limit signal. The key uses LMT, not HLMT as the
                // limit keys above do.
                case "LMT+ Filter Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets filter time of positive LMT signal for this axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的正向极限信号的滤波时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的正向極限信號的濾波時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets filter time of positive LMT signal for this axis.";
                    }
                    break;
                // Filter time for the negative limit signal.
                case "LMT- Filter Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets filter time of negative LMT signal for this axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的负向极限信号的滤波时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的負向極限信號的濾波時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets filter time of negative LMT signal for this axis.";
                    }
                    break;
                // Filter time for the ORG signal used in homing.
                case "ORG Filter Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets filter time of ORG signal for this axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的ORG信号的滤波时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的ORG信號的濾波時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets filter time of ORG signal for this axis.";
                    }
                    break;
                // Filter time for input IN1.
                case "IN1 Filter Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets filter time of IN1 signal for this axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的IN1信号的滤波时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的IN1信號的濾波時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets filter time of IN1 signal for this axis.";
                    }
                    break;
                // Filter time for input IN2.
                case "IN2 Filter Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets filter time of IN2 signal for this axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的IN2信号的滤波时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的IN2信號的濾波時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets filter time of IN2 signal for this axis.";
                    }
                    break;
                // Filter time for input IN4. As with the stop keys, there is no IN3 entry.
                case "IN4 Filter Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets filter time of IN4 signal for this axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的IN4信号的滤波时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的IN4信號的濾波時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets filter time of IN4 signal for this axis.";
                    }
                    break;
                // Filter time for input IN5, the last filter key.
                case "IN5 Filter Time":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets filter time of IN5 signal for this axis.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置该轴的IN5信号的滤波时间。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置該軸的IN5信號的濾波時間。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets filter time of IN5 signal for this axis.";
                    }
                    break;
                // Time in milliseconds that Jog keeps the start velocity before it accelerates.
                // The Chinese texts name that velocity VelLow.
                case "Jog VLTime":
                    if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the time of keeping low velocity (start velocity) after start when in Jog motion for this axis (Unit: ms). ";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "Jog运动中，启动后持续VelLow多长时间后再加速。单位：ms。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "Jog運動中，啟動後持續VelLow多長時間後再加速。單位：ms。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the time of keeping low velocity (start velocity) after start when in Jog motion for this axis (Unit: ms). ";
                    }
                    break;
                // The Jog set from here to Jog Jerk repeats the general motion keys with the same
                // defaults: 2000 start velocity, 8000 driving velocity and 10000 for acceleration
                // and deceleration. These texts name their limits by property name (JogVelHigh,
                // CfgMaxVel and so on) rather than by row label. This test is written with no
                // space after "if" but is the same test.
                case "Jog Vel Low":
                    if ((LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the low velocity (start velocity) when in Jog motion for this axis (Unit: PPU/S). This property value must be smaller than or equal to JogVelHigh.The default value is 2000.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Jog运动的低速（初速度），单位PPU/S。此值须小于等于JogVelHigh，默认值为2000。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Jog運動的低速（初速度），單位PPU/S。此值須小於等於JogVelHigh，預設值為2000。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the low velocity (start velocity) when in Jog motion for this axis (Unit: PPU/S). This property value must be smaller than or equal to JogVelHigh.The default value is 2000.";
                    }
                    break;
                // Jog driving velocity, default 8000. The English texts ask for "smaller than"
                // CfgMaxVel and "greater than" JogVelLow, while the Chinese texts say "at most"
                // and "at least".
                case "Jog Vel High":
                    if ((LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the high velocity (driving velocity) when in Jog motion for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than JogVelLow.The default value is 8000.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Jog运动的高速（运行速度），单位PPU/S。此值须小于等于CfgMaxVel，大于等于JogVelLow，默认值为8000。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Jog運動的高速（運行速度），單位PPU/S。此值須小於等於CfgMaxVel，大於等於JogVelLow，預設值為8000。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the high velocity (driving velocity) when in Jog motion for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than JogVelLow.The default value is 8000.";
                    }
                    break;
                // Jog acceleration, at most CfgMaxAcc, default 10000 PPU per second squared.
                case "Jog Acc":
                    if ((LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the acceleration when in Jog Motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Jog运动的加速度，单位PPU/S2。此值须小于等于CfgMaxAcc，默认值为10000。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Jog運動的加速度，單位PPU/S2。此值須小於等於CfgMaxAcc，預設值為10000。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the acceleration when in Jog Motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000.";
                    }
                    break;
                // Jog deceleration, at most CfgMaxDec, default 10000.
                case "Jog Dec":
                    if ((LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the deceleration when in Jog Motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec.The default value is 10000.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Jog运动的减速度，单位PPU/S2。此值须小于等于CfgMaxDec，默认值为10000。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Jog運動的減速度，單位PPU/S2。此值須小於等於CfgMaxDec，預設值為10000。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the deceleration when in Jog Motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec.The default value is 10000.";
                    }
                    break;
                // Jog profile choice with default 0 (T-curve). The English first branch and both
                // Chinese texts add that only the T-curve is supported at present.
                case "Jog Jerk":
                    if ((LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve when in Jog motion for this axis.The default value is 0(T-curve).Currently only support t-curve .";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Jog运动的速度模式：T型/S型。默认值为0（梯形）。目前只支持梯形。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Jog運動的速度模式：T型/S型。預設值為0（梯形）。目前只支持梯形。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve when in Jog motion for this axis.The default value is 0(T-curve).";
                    }
                    break;
                // The Home set mirrors the Jog set, and each Home text ends with a CR LF line
                // saying the property applies in MoveHome. Worked example with the defaults: Home
                // Vel Low 2000 ≤ Home Vel High 8000.
                case "Home Vel Low":
                    if ((LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the low velocity (start velocity) when in Homing for this axis (Unit: PPU/S). This property value must be smaller than or equal to HomeVelHigh.The default value is 2000.\r\nThis property is effective in MoveHome API.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Home运动的低速（初速度），单位PPU/S。此值须小于等于HomeVelHigh，默认值为2000。\r\n此属性在MoveHome函数中起作用。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Home運動的低速（初速度），單位PPU/S。此值須小於等於HomeVelHigh，預設值為2000。\r\n此屬性在MoveHome函數中起作用。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the low velocity (start velocity) when in Homing for this axis (Unit: PPU/S). This property value must be smaller than or equal to HomeVelHigh.The default value is 2000.\r\nThis property is effective in MoveHome API.";
                    }
                    break;
                // Homing driving velocity, default 8000, bounded by CfgMaxVel and HomeVelLow.
                case "Home Vel High":
                    if ((LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the high velocity (driving velocity) when in Homing for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than HomeVelLow.The default value is 8000.\r\nThis property is effective in MoveHome API.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Home运动的高速（运行速度），单位PPU/S。此值须小于等于CfgMaxVel，大于等于HomeVelLow，默认值为8000。\r\n此属性在MoveHome函数中起作用。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Home運動的高速（運行速度），單位PPU/S。此值須小於等於CfgMaxVel，大於等於HomeVelLow，預設值為8000。\r\n此屬性在MoveHome函數中起作用。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the high velocity (driving velocity) when in Homing for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than HomeVelLow.The default value is 8000.\r\nThis property is effective in MoveHome API.";
                    }
                    break;
                // Homing acceleration, at most CfgMaxAcc, default 10000.
                case "Home Acc":
                    if ((LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the acceleration when in Homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000.\r\nThis property is effective in MoveHome API.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Home运动的加速度，单位PPU/S2。此值须小于等于CfgMaxAcc，默认值为10000。\r\n此属性在MoveHome函数中起作用。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Home運動的加速度，單位PPU/S2。此值須小於等於CfgMaxAcc，預設值為10000。\r\n此屬性在MoveHome函數中起作用。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the acceleration when in Homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000.\r\nThis property is effective in MoveHome API.";
                    }
                    break;
                // Homing deceleration, at most CfgMaxDec, default 10000.
                case "Home Dec":
                    if ((LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the deceleration when in Homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec.The default value is 10000.\r\nThis property is effective in MoveHome API.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Home运动的减速度，单位PPU/S2。此值须小于等于CfgMaxDec，默认值为10000。\r\n此属性在MoveHome函数中起作用。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Home運動的減速度，單位PPU/S2。此值須小於等於CfgMaxDec，預設值為10000。\r\n此屬性在MoveHome函數中起作用。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the deceleration when in Homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec.The default value is 10000.\r\nThis property is effective in MoveHome API.";
                    }
                    break;
                // Homing profile choice with default 0 (T-curve). The Chinese texts write "T型"
                // here, where the Jog text writes "梯形".
                case "Home Jerk":
                    if ((LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve when in Homing for this axis.The default value is 0(T-curve).\r\nThis property is effective in MoveHome API.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置Home运动的速度模式：T型/S型。默认值为0（T型）。\r\n此属性在MoveHome函数中起作用。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置Home運動的速度模式：T型/S型。預設值為0（T型）。\r\n此屬性在MoveHome函數中起作用。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve when in Homing for this axis.The default value is 0(T-curve).\r\nThis property is effective in MoveHome API.";
                    }
                    break;
                // Largest allowed difference between command and feedback position. A value of 0
                // means no limit, so the smallest setting disables the check instead of allowing
                // no error.
                case "Max Error Count":
                     if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets maximum error count between command position and feedback position for source axis.0 means no limit.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置此轴的理论位置和反馈位置差值的最大值，0表示不限制。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置此軸的理論位置和回饋位置差值的最大值，0表示不限制。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets maximum error count between command position and feedback position for source axis.0 means no limit.";
                    }
                    break;
                // Active logic level of the SvOn signal. This is the last named case before the
                // default.
                case "SvOn Logic":
                     if( (LocalLanguage == EN_STR) || (LocalLanguage == ""))
                    {
                        lblDesp.Text = "Sets the active logic for SvOn signal.";
                    }
                    else if (LocalLanguage == ZHCN_STR)
                    {
                        lblDesp.Text = "设置SvOn信号有效逻辑电平。";
                    }
                    else if (LocalLanguage == ZHTW_STR)
                    {
                        lblDesp.Text = "設置SvOn信號有效邏輯電平。";
                    }
                    else
                    {
                        lblDesp.Text = "Sets the active logic for SvOn signal.";
                    }
                    break;
                // Any name without a case, including an empty first column, reaches this branch.
                default:
                    // Clears the label, so text from the previous row does not stay next to a
                    // setting that has no description.
                    lblDesp.Text = "";
                    break;
                
            }
        }

        #endregion
    }
}
