/*
 * Handles the device-control side of the main window. It defines the byte command codes and status
 * enums used to build and decode messages. User actions update the current mode's entry in
 * arrUserData and send a matching USB command, and cmdMisc answers incoming miscellaneous requests
 * by reading or writing control values and echoing a reply. Most output handlers follow one order:
 * refresh the label, compare with the stored value, call gotoUserMode, store, then send. Download
 * and reset hand their work on by setting myUsbStatusAPP and zeroing statUsbDelay, while copy also
 * sends the data at once. Passwords are kept only as CRC-32 values of their ASCII text.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using MyEQ;
using EqualizerCurve;
using MyMediaSlider;
using UsbHid;


namespace KtvContrlV3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 控制端命令1
        /// </summary>
        private enum MyCMD1 : byte
        {
            /// <summary>
            /// Group codes passed as the first argument of every send call in this file, e.g.
            /// CMD_MAIN_OUT for all main-output sliders and compressor settings.
            /// </summary>
            CMD_MISC = 0X01,
            CMD_MUSIC = 0X02,
            CMD_MIC = 0X03,
            CMD_EFF = 0X04,
            CMD_MAIN_OUT = 0X05,
            CMD_SURR_OUT = 0X06,
            CMD_SW_OUT = 0X07,
            CMD_CEN_OUT = 0X08,
            // The same commands under the names other files use
            CMD_SYSTEM = CMD_MISC, SYSTEM_MAIN = CMD_MISC, SYSTEM_CMD = CMD_MISC,
            /// <summary>
            /// Aliases share their numeric value, so Enum.ToString on 0x01 or 0x04 may return any
            /// of the names; compare these by value, never by name.
            /// </summary>
            CMD_EFFOUT = CMD_EFF,
        }
        /// <summary>
        /// 控制端命令2
        /// </summary>
        private enum MyCMD2 : byte
        {
            /// <summary>
            /// Parameter codes run from 0x01 to 0x3A with no gaps, grouped by the CMD1 group they
            /// belong to; cmdMisc compares buf[6] against these values cast to byte.
            /// </summary>
            CMD_MISC_CONNECT = 0X01,
            CMD_MISC_MUSIC_VOL = 0X02,
            CMD_MISC_MIC_VOL = 0X03,
            CMD_MISC_EFF_VOL = 0X04,
            CMD_MISC_PITCH = 0X05,
            CMD_MISC_MODE = 0X06,
            CMD_MISC_INPUT = 0X07,
            CMD_MISC_MUTE = 0X08,
            CMD_MISC_MUSIC_START = 0X09,
            CMD_MISC_MUSIC_MAX = 0X0A,
            CMD_MISC_MIC_START = 0X0B,
            CMD_MISC_MIC_MAX = 0X0C,
            CMD_MISC_EFF_START = 0X0D,
            CMD_MISC_EFF_MAX = 0X0E,
            CMD_MISC_MODE_START = 0X0F,
            CMD_MISC_FBK = 0X10,
            CMD_MISC_LOCK = 0X11,
            CMD_MISC_RESET = 0X12,
            CMD_MISC_UPLOAD = 0X13,
            CMD_MISC_DOWNLOAD = 0X14,
            CMD_MISC_UPLOAD_SYS = 0X15,
            CMD_MISC_DOWNLOAD_SYS = 0X16,
            CMD_MISC_CURR_VOLS = 0X17,
            CMD_MISC_START_INIT_SW = 0X18,
            CMD_MISC_PASSWORD = 0X19,
            CMD_MISC_GET_PASSWORD = 0X1A,

            CMD_MUSIC_PHASE = 0X1B,
            CMD_MUSIC_NOISE_GATE = 0X1C,
            CMD_MUSIC_DELAY = 0X1D,
            CMD_MUSIC_EQ = 0X1E,

            CMD_MIC_IN_VOL=0X1F,
            CMD_MIC_NOISE_GATE = 0X20,
            CMD_MIC_PHASE = 0X21,
            CMD_MIC_EQ = 0X22,

            CMD_EFF_MODE=0X23,
            CMD_ECHO_VOL=0X24,
            CMD_ECHO_PHASE=0X25,
            CMD_ECHO_REPEAT=0X26,
            CMD_ECHO_PREDLY=0X27,
            CMD_ECHO_LDLY=0X28,
            CMD_ECHO_RDLY=0X29,
            CMD_REV_VOL=0X2A,
            CMD_REV_PHASE=0X2B,
            CMD_REV_PREDLY=0X2C,
            CMD_REV_DECAY=0X2D,
            CMD_REV_TIME=0X2E,
            CMD_EFF_EQ = 0X2F,
            CMD_MUSIC2F_VOL=0X30,
            CMD_MIC2F_VOL=0X31,
            CMD_ECHOA2F_VOL=0X32,
            CMD_ECHO2F_VOL=0X33,
            CMD_REV2F_VOL=0X34,

            CMD_MAIN_OUT_VOL = 0X35,
            CMD_MAIN_OUT_PHASE = 0X36,
            CMD_MAIN_OUT_DLY = 0X37,
            CMD_MAIN_OUT_MUTE = 0X38,
            CMD_MAIN_OUT_EQ = 0X39,
            CMD_MAIN_OUT_COMP = 0X3A,

            // The same commands under the names other files use
            SYN = CMD_MISC_CONNECT,
            /// <summary>
            /// Because aliases duplicate values, a switch that used two names of one value as
            /// separate case labels would not compile; cmdMisc uses only the CMD_MISC_ names.
            /// </summary>
            GET_SYSTEM_DATA = CMD_MISC_UPLOAD_SYS, SYSTEM_PARAM_READ = CMD_MISC_UPLOAD_SYS,
            SET_GET_PWD = CMD_MISC_GET_PASSWORD, SYSTEM_PARAM_PWD_READ = CMD_MISC_GET_PASSWORD,
            GET_REAL_VOLUME = CMD_MISC_CURR_VOLS, SYSTEM_CURRENT_VOL = CMD_MISC_CURR_VOLS,
            SYSTEM_SELECT = CMD_MISC_MODE,
            SYSTEM_MUSIC_VOL_SET = CMD_MISC_MUSIC_VOL, SYSTEM_MIC_VOL_SET = CMD_MISC_MIC_VOL,
            CMD_SET_VOL_SEL = CMD_MISC_EFF_VOL, CMD_SET_INPUT_SEL = CMD_MISC_INPUT, CMD_SYS_MUTE = CMD_MISC_MUTE,
            CMD_SYS_MUSIC_START = CMD_MISC_MUSIC_START, CMD_SYS_MUSIC_MAX = CMD_MISC_MUSIC_MAX,
            CMD_SYS_MIC_START = CMD_MISC_MIC_START, CMD_SYS_MIC_MAX = CMD_MISC_MIC_MAX,
            CMD_SYS_EFF_START = CMD_MISC_EFF_START, CMD_SYS_EFF_MAX = CMD_MISC_EFF_MAX,
            CMD_SYS_MODE = CMD_MISC_MODE_START, CMD_SYS_FBK = CMD_MISC_FBK, CMD_SYS_STARTMODE = CMD_MISC_START_INIT_SW,
            CMD_MUSIC_XOVER = CMD_MUSIC_EQ, CMD_MIC_XOVER = CMD_MIC_EQ,
            CMD_EFFOUT_XOVER = CMD_EFF_EQ, CMD_EFF_XOVER_ONLY = CMD_EFF_EQ,
            CMD_MUSIC_NOISEGATE = CMD_MUSIC_NOISE_GATE, CMD_MIC_NOISEGATE = CMD_MIC_NOISE_GATE,
            CMD_EFF_ECHO_VOL = CMD_ECHO_VOL, CMD_EFF_ECHO_REP = CMD_ECHO_REPEAT, CMD_EFF_ECHO_PDLY = CMD_ECHO_PREDLY,
            CMD_EFF_ECHO_LDLY = CMD_ECHO_LDLY, CMD_EFF_ECHO_RDLY = CMD_ECHO_RDLY,
            CMD_EFF_REV_VOL = CMD_REV_VOL, CMD_EFF_REV_PDLY = CMD_REV_PREDLY,
            CMD_EFF_REV_DECAY = CMD_REV_DECAY, CMD_EFF_REV_TIME = CMD_REV_TIME,
        }
        /// <summary>
        /// EQ命令的子参数 (ADJ_HICUT: 高切)
        /// </summary>
        private enum EFFECT_XOVER_CMD : byte
        {
            /// <summary>
            /// The value comes from ADJ_HICUT, which has to be a constant convertible to byte for
            /// this enum to compile.
            /// </summary>
            EFFECT_XOVER_ONLY_HICUT = ADJ_HICUT,
        }

        #region global constant
        /// <summary>
        /// Read right after a modifyPassword dialog returns OK; Encoding.ASCII.GetBytes throws
        /// ArgumentNullException if it is still null at that point.
        /// </summary>
        public static string newPassword = null;
        public static bool bLanguageEN = false;
        /// <summary>
        /// Eleven entries each, matching the mode indices 0 to 10 that cmdMisc accepts, where any
        /// value above 10 is reset to 0.
        /// </summary>
        public static bool[] selModes = new bool[11];
        public static int[] srcSelModes = new int[11];
        public static byte ModelVersion = 0;
        #endregion
        #region 串口部分
        //////////////////////////////////////////////////////////////////////
        //   串口部分
        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 运行状态
        /// </summary>
        enum MyStatus
        {
            /// <summary>
            /// Serial-side states, kept separate from MyUsbStatus; keepConnect is 6 here but 8
            /// there, so the two enums must not be cast into each other.
            /// </summary>
            idle = 0,
            scanPort = 1,
            getModeData = 2,
            getSystemData = 3,
            getPasswordData = 4,
            getRealVol = 5,
            keepConnect = 6,
            waitCommResponse = 7,
            downloadModeData = 8,
            copyModeData = 9,
        }
        #endregion

        //////////////////////////////////////////////////////////////////////
        //	USB
        //////////////////////////////////////////////////////////////////////
        #region  USB定义
        /// <summary>
        /// USB命令
        /// </summary>
        enum MyUsbStatus
        {
            /// <summary>
            /// Only StatIdle has an explicit value and the rest count up by one, so keepConnect is
            /// 8 and StatWaitReset is 16; inserting a member renumbers every later one.
            /// </summary>
            StatIdle = 0,
            StatWaitSyncOK,
            StatWaitConn,
            StatWaitRestart,
            StatConnSuccess,
            StatSendFile,
            StatFileOver,
            StatAppRun,
            keepConnect,
            ResetModeData,
            setModeData,
            getModeData,
            copyModeData,
            getSystemData,
            getPasswordData,
            getRealVol,
            StatWaitReset,

        }
        #endregion
        private void buttonDownLoad_Click(object sender, EventArgs e)
        {
            // Download is refused unless the USB state is keepConnect, so during any other
            // transfer state the button only shows the error.
            if (myUsbStatusAPP != MyUsbStatus.keepConnect)
            {
                if (radioButtonEN.Checked)
                    MessageBox.Show("Not connected!", "Error");
                else
                    MessageBox.Show("未联机!", "错误");
                return;
            }
            // The bar's range is the length of downloadModeData and setUsbModeDataIndex restarts
            // at 0, so the transfer begins from the first entry.
            progressBarDownLoad.Maximum = downloadModeData.Length;
            progressBarDownLoad.Value = 0;
            setUsbModeDataIndex = 0;
            // Nothing is sent here; switching to setModeData with the delay counter at zero is
            // what starts the transfer in the USB state handling.
            myUsbStatusAPP = MyUsbStatus.setModeData;
            statUsbDelay = 0;
        }
        /// <summary>
        /// 复制当前模式到哪个下标上
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // While bDisableSendComm is set, no copy is made and nothing is sent.
            if (bDisableSendComm)
            {
                return;
            }
            // The combo index is used directly as the target mode slot; the current mode's data is
            // stored there locally first, then sent for that slot, with copyModeData marking the
            // wait for the device.
            setUsbModeDataIndex = (byte)comboCopyToMode.SelectedIndex;
            arrUserData[setUsbModeDataIndex] = arrUserData[systemData.Mode];
            myUsbStatusAPP = MyUsbStatus.copyModeData;
            statUsbDelay = 0;
            sendUsbCommSetModeData(setUsbModeDataIndex, arrUserData[systemData.Mode]);
        }
        /// <summary>
        /// 恢复默认值
        /// </summary>
        private void buttonResetAllData_Click(object sender, EventArgs e)
        {
            // Asks the device to reset all data with sub-parameters 0x01, 0x01; the bar starts at
            // 5 of 600 and StatWaitReset with a zeroed counter covers the wait.
            sendUsbComm4Para(MyCMD1.CMD_MISC, MyCMD2.CMD_MISC_RESET, 0x01, 0x01);
            progressResetData.Value = 5;//显示复位进度条
            progressResetData.Maximum = 600;
            myUsbStatusAPP = MyUsbStatus.StatWaitReset;
            statUsbDelay = 0;
        }

        private void checkLock_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when cmdMisc sets checkLock.Checked from a device request, since WinForms
            // raises CheckedChanged on any change of value, and the new state is then sent back. A
            // device value of 2 makes the box checked if it was clear, and this handler then
            // stores and sends 1.
            byte b = (byte)(checkLock.Checked ? 1 : 0);
            systemData.kbLock = b;
            sendUsbComm4Para(MyCMD1.CMD_MISC, MyCMD2.CMD_MISC_LOCK, 0x01, b);
        }

        private void buttonEnterEffAdvanceSet_Click(object sender, EventArgs e)
        {
            // Encoding.ASCII turns each non-ASCII character into '?', so text typed outside ASCII
            // is hashed as question marks.
            String strTemp = textPassword.Text;
            byte[] buf = Encoding.ASCII.GetBytes(strTemp);

            // && binds tighter than ||, so each half reads as "text not empty and its CRC-32
            // matches". The out password, stored or super, is tested first, so text matching both
            // an out and a limit value only opens the output groups.
            if (strTemp != "" && pwdData.outPassword == getCRC32(buf, buf.Length)
                || strTemp != "" && SuperOutPassword == getCRC32(buf, buf.Length))
            {
                groupOutCmp.Visible = true;
                groupOutVol.Visible = true;
                groupMicNoiseGate.Visible = true;
                groupMusicNoiseGate.Visible = true;
            }
            else if (strTemp != "" && pwdData.limitPassword == getCRC32(buf, buf.Length)
                || strTemp != "" && SuperLimitPassword == getCRC32(buf, buf.Length))
            {
                groupLimit.Visible = true;
            }
            else
            {
                // The box is cleared after every outcome, success or failure.
                if(radioButtonEN.Checked) new myMsgShow("Wrong password, please re-enter!", 2);
                else new myMsgShow("密码错误,请重新输入!", 2);
            }
            textPassword.Text = "";
        }

        private void buttonModifyOutPassword_Click(object sender, EventArgs e)
        {
            String strTemp = textPassword.Text;
            byte[] buf = Encoding.ASCII.GetBytes(strTemp);

            // The current out password, or the super one, must be entered before the change dialog
            // opens.
            if (strTemp != "" && pwdData.outPassword == getCRC32(buf, buf.Length)
                || strTemp != "" && getCRC32(buf, buf.Length) == SuperOutPassword)
            {
                modifyPassword modifyPasswordForm = new modifyPassword();
                if (modifyPasswordForm.ShowDialog() == DialogResult.OK)
                {
                    // Only the CRC-32 of the new text is kept and sent; selector 0x00 after 0x01
                    // marks the out password, while the limit password uses 0x01 and the power-on
                    // limit 0x02.
                    buf = Encoding.ASCII.GetBytes(newPassword);
                    pwdData.outPassword = getCRC32(buf, buf.Length);
                    sendUsbComm5Para(MyCMD1.CMD_MISC, MyCMD2.CMD_MISC_PASSWORD, 0x01, 0x00, pwdData.outPassword);
                    if (radioButtonEN.Checked) new myMsgShow("Change password successfully!", 2);
                    else new myMsgShow("密码修改成功!", 2);
                    textPassword.Text = "";
                }
                // Returning here skips the clear below, so the entered text stays in the box when
                // the dialog is cancelled.
                return;

            }
            else
            {
                if (radioButtonEN.Checked) new myMsgShow("Wrong password, please re-enter!", 2);
                else new myMsgShow("密码错误,请重新输入!", 2);
            }
            textPassword.Text = "";
        }

        private void buttonModifyLimitPassword_Click(object sender, EventArgs e)
        {
            {
                modifyPassword limitPassword = new modifyPassword();
                if (limitPassword.ShowDialog() == DialogResult.OK)
                {
                    byte[] buf = Encoding.ASCII.GetBytes(newPassword);
                    // Stored and sent as the CRC-32 of the ASCII text with selector 0x01;
                    // buttonEnterEffAdvanceSet compares typed text against this value to show
                    // groupLimit.
                    pwdData.limitPassword = getCRC32(buf, buf.Length);
                    sendUsbComm5Para(MyCMD1.CMD_MISC, MyCMD2.CMD_MISC_PASSWORD, 0x01, 0x01, pwdData.limitPassword);
                    if (radioButtonEN.Checked) new myMsgShow("Change password successfully!", 2);
                    else new myMsgShow("密码修改成功!", 2);
                }
            }
        }

        private void buttonOffTimesLimit_Click(object sender, EventArgs e)
        {
            // The dialog receives whether the limit is on, taken as limitOn equal to 0x7788, and
            // the current count; newLimitOn and newLimitTimes are read only after OK.
            limit limitOffTimesForm = new limit(pwdData.limitOn == 0x7788, pwdData.limitTimes);
            if (limitOffTimesForm.ShowDialog() == DialogResult.OK)
            {
                // On is stored as 0x7788 and off as 0x9966; the count is stored in both branches,
                // so a new count is kept even when the limit is switched off.
                if (newLimitOn)
                {
                    pwdData.limitOn = 0x7788;
                    pwdData.limitTimes = newLimitTimes;
                }
                else
                {
                    pwdData.limitOn = 0x9966;
                    pwdData.limitTimes = newLimitTimes;
                }
                // Selector 0x02 carries both the flag word and the count in one command.
                sendUsbComm6Para(MyCMD1.CMD_MISC, MyCMD2.CMD_MISC_PASSWORD, 0x01, 0x02,
                    pwdData.limitOn, pwdData.limitTimes);
                if (radioButtonEN.Checked) new myMsgShow("Change the numbers of power on was successful!", 2);
                else new myMsgShow("开机限制修改成功!", 2);
            }
        }

        private void mediaSliderMainOutVol_ValueChanged(object sender, EventArgs e)
        {
            String strTemp;
            // Label language follows bLanguageEN here, while the message boxes above check
            // radioButtonEN instead.
            if (bLanguageEN) strTemp = "Lch Out Vol:  ";
            else strTemp = "左声道音量:  ";
            // The raw slider value is shown with a dB suffix and no offset; a value of 30 shows
            // "Lch Out Vol:  30dB".
            strTemp += string.Format("{0}", (byte)mediaSliderMainOutVol.Value);
            labelMainOutVol.Text = strTemp + "dB";

            // The compare stops a send when the slider is set to the value already stored, so
            // loading a mode's values into the sliders resends nothing. gotoUserMode is called
            // with the current mode's data before the new value is written into it.
            if (arrUserData[systemData.Mode].MainLOutVol != (byte)mediaSliderMainOutVol.Value)
            {
                gotoUserMode(arrUserData[systemData.Mode]);
                arrUserData[systemData.Mode].MainLOutVol = (byte)mediaSliderMainOutVol.Value;
                // Channel byte 0x01 selects the left channel; the right-channel handler sends 0x02
                // with the same command.
                sendUsbComm4Para(MyCMD1.CMD_MAIN_OUT, MyCMD2.CMD_MAIN_OUT_VOL, 0x01, arrUserData[systemData.Mode].MainLOutVol);
            }
        }
        private void mySliderMainOutRchVol_ValueChanged(object sender, EventArgs e)
        {
            String strTemp;
            if (bLanguageEN) strTemp = "Rch Out Vol:  ";
            else strTemp = "右声道音量:  ";
            strTemp += string.Format("{0}", (byte)mySliderMainOutRchVol.Value);
            labelMainOutRchVol.Text = strTemp + "dB";

            // Same order as the left channel: compare, gotoUserMode, store, then send with channel
            // byte 0x02.
            if (arrUserData[systemData.Mode].MainROutVol != (byte)mySliderMainOutRchVol.Value)
            {
                gotoUserMode(arrUserData[systemData.Mode]);
                arrUserData[systemData.Mode].MainROutVol = (byte)mySliderMainOutRchVol.Value;
                sendUsbComm4Para(MyCMD1.CMD_MAIN_OUT, MyCMD2.CMD_MAIN_OUT_VOL, 0x02, arrUserData[systemData.Mode].MainROutVol);
            }
        }

        private void checkMainLOutPhase_CheckedChanged(object sender, EventArgs e)
        {
            int isCheck = checkMainLOutPhase.Checked ? 1 : 0;
            // isCheck is 0 or 1 and is compared as an int with the stored byte, so a stored value
            // other than 0 or 1 always counts as a change and gets replaced.
            if (arrUserData[systemData.Mode].MainLOutPhase != isCheck)
            {
                gotoUserMode(arrUserData[systemData.Mode]);
                arrUserData[systemData.Mode].MainLOutPhase = (byte)isCheck;
                sendUsbComm4Para(MyCMD1.CMD_MAIN_OUT, MyCMD2.CMD_MAIN_OUT_PHASE, 0x01, arrUserData[systemData.Mode].MainLOutPhase);
            }
        }

        private void checkMainROutPhase_CheckedChanged(object sender, EventArgs e)
        {
            int isCheck = checkMainROutPhase.Checked ? 1 : 0;
            // The right channel's phase is sent with channel byte 0x02.
            if (arrUserData[systemData.Mode].MainROutPhase != isCheck)
            {
                gotoUserMode(arrUserData[systemData.Mode]);
                arrUserData[systemData.Mode].MainROutPhase = (byte)isCheck;
                sendUsbComm4Para(MyCMD1.CMD_MAIN_OUT, MyCMD2.CMD_MAIN_OUT_PHASE, 0x02, arrUserData[systemData.Mode].MainROutPhase);
            }
        }

        private void mediaSliderMainOutDelay_ValueChanged(object sender, EventArgs e)
        {
            String strTemp;
            if (bLanguageEN) strTemp = "Lch Delay:  ";
            else strTemp = "左声道延时:  ";
            // The delay is kept as ushort, so values up to 65535 pass through unchanged; the label
            // shows the bare number without a unit.
            strTemp += string.Format("{0}", (ushort)mediaSliderMainOutDelay.Value);
            labelMainOutDelay.Text = strTemp;
            if (arrUserData[systemData.Mode].MainLOutDelay != (ushort)mediaSliderMainOutDelay.Value)
            {
                gotoUserMode(arrUserData[systemData.Mode]);
                arrUserData[systemData.Mode].MainLOutDelay = (ushort)mediaSliderMainOutDelay.Value;
                sendUsbComm4Para(MyCMD1.CMD_MAIN_OUT, MyCMD2.CMD_MAIN_OUT_DLY, 0x01, arrUserData[systemData.Mode].MainLOutDelay);
            }
        }

        private void mediaSliderMainRchDelay_ValueChanged(object sender, EventArgs e)
        {
            String strTemp;
            if (bLanguageEN) strTemp = "Rch Delay:  ";
            else strTemp = "右声道延时:  ";
            // Right-channel delay is read from mySliderMainOutRchDelay and sent with channel byte
            // 0x02.
            strTemp += string.Format("{0}", (ushort)mySliderMainOutRchDelay.Value);
            labelMainOutRchDelay.Text = strTemp;
            if (arrUserData[systemData.Mode].MainROutDelay != (ushort)mySliderMainOutRchDelay.Value)
            {
                gotoUserMode(arrUserData[systemData.Mode]);
                arrUserData[systemData.Mode].MainROutDelay = (ushort)mySliderMainOutRchDelay.Value;
                sendUsbComm4Para(MyCMD1.CMD_MAIN_OUT, MyCMD2.CMD_MAIN_OUT_DLY, 0x02, arrUserData[systemData.Mode].MainROutDelay);
            }
        }

        private void mediaSliderMainOutCmpThreshold_ValueChanged(object sender, EventArgs e)
        {
            String strTemp;
            if (bLanguageEN) strTemp = "Threshold:   ";
            else strTemp = "启动阀值:  ";
            // The display is offset by 60, so slider 40 shows "-20dB" and slider 60 shows "0dB";
            // the raw slider value is what gets stored and sent.
            strTemp += ((mediaSliderMainOutCmpThreshold.Value - 60)).ToString();
            labelMainOutCmpThreshold.Text = strTemp + "dB";

            if (arrUserData[systemData.Mode].MainOutCmp.Threshold != (byte)mediaSliderMainOutCmpThreshold.Value)
            {
                gotoUserMode(arrUserData[systemData.Mode]);
                arrUserData[systemData.Mode].MainOutCmp.Threshold = (byte)mediaSliderMainOutCmpThreshold.Value;
                // Every compressor field change sends the whole MainOutCmp with channel 0x01, so
                // threshold, act time, release and ratio always travel together.
                sendUsbCommCmp(MyCMD1.CMD_MAIN_OUT, MyCMD2.CMD_MAIN_OUT_COMP, 0x01, arrUserData[systemData.Mode].MainOutCmp);
            }
        }

        private void mediaSliderMainOutCmpActTime_ValueChanged(object sender, EventArgs e)
        {
            String strTemp;
            if (bLanguageEN) strTemp = "Act Time:   ";
            else strTemp = "启动时间:  ";
            // Shown in half-millisecond steps: slider 7 shows "3.5ms" while the stored byte stays
            // 7.
            strTemp += string.Format("{0}", 0.5 * mediaSliderMainOutCmpActTime.Value);
            labelMainOutCmpActTime.Text = strTemp + "ms";
            if (arrUserData[systemData.Mode].MainOutCmp.ActTime != (byte)mediaSliderMainOutCmpActTime.Value)
            {
                gotoUserMode(arrUserData[systemData.Mode]);
                arrUserData[systemData.Mode].MainOutCmp.ActTime = (byte)mediaSliderMainOutCmpActTime.Value;
                sendUsbCommCmp(MyCMD1.CMD_MAIN_OUT, MyCMD2.CMD_MAIN_OUT_COMP, 0x01, arrUserData[systemData.Mode].MainOutCmp);
            }
        }

        private void mediaSliderMainOutCmpRelease_ValueChanged(object sender, EventArgs e)
        {
            String strTemp;
            if (bLanguageEN) strTemp = "Release Time:  ";
            else strTemp = "释放时间:  ";
            strTemp += string.Format("{0}", (byte)mediaSliderMainOutCmpRelease.Value);
            // Release is shown as a multiple of the act time, e.g. 4 shows "4 x ACT".
            labelMainOutCmpRelease.Text = strTemp + " x ACT";
            if (arrUserData[systemData.Mode].MainOutCmp.Release != (byte)mediaSliderMainOutCmpRelease.Value)
            {
                gotoUserMode(arrUserData[systemData.Mode]);
                arrUserData[systemData.Mode].MainOutCmp.Release = (byte)mediaSliderMainOutCmpRelease.Value;
                sendUsbCommCmp(MyCMD1.CMD_MAIN_OUT, MyCMD2.CMD_MAIN_OUT_COMP, 0x01, arrUserData[systemData.Mode].MainOutCmp);
            }
        }

        private void mediaSliderMainOutCmpRatio_ValueChanged(object sender, EventArgs e)
        {
            String strTemp;
            if (bLanguageEN) strTemp = "Ratio:   ";
            else strTemp = "压缩比率:  ";
            strTemp += string.Format("{0}", (byte)mediaSliderMainOutCmpRatio.Value);
            // The ratio label shows the raw value with a percent sign; no scaling is applied.
            labelMainOutCmpRatio.Text = strTemp + "%";
            if (arrUserData[systemData.Mode].MainOutCmp.Ratio != (byte)mediaSliderMainOutCmpRatio.Value)
            {
                gotoUserMode(arrUserData[systemData.Mode]);
                arrUserData[systemData.Mode].MainOutCmp.Ratio = (byte)mediaSliderMainOutCmpRatio.Value;
                sendUsbCommCmp(MyCMD1.CMD_MAIN_OUT, MyCMD2.CMD_MAIN_OUT_COMP, 0x01, arrUserData[systemData.Mode].MainOutCmp);
            }
        }
        /// <summary>
        /// 计算CRC16
        /// </summary>
        static ushort Calcrc16(byte[] ptr, int count)
        {
            // CRC-16 with polynomial 0x1021, start value 0, most significant bit first and no
            // final XOR, the XMODEM form; the ASCII text "123456789" gives 0x31C3. count must not
            // exceed ptr.Length.
            ushort crc=0;
            for (int k = 0; k < count; k++)
            {
                // Each byte is XORed into the high byte, then eight shifts feed the polynomial
                // back in whenever the top bit falls out.
                crc = (ushort)(crc ^ (int)(ptr[k] << 8));
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 0x8000) == 0x8000)
                        crc = (ushort)((crc << 1) ^ 0x1021);
                    else
                        crc = (ushort)(crc << 1);
                }
            }
            return crc;
        }
        /// <summary>
        /// 计算CRC32
        /// </summary>
        static uint getCRC32(byte[] str,int len)
        {
            int i;
            // Standard reflected CRC-32 with polynomial 0xEDB88320 and start and final XOR of
            // 0xFFFFFFFF; "123456789" gives 0xCBF43926. The 256-entry table is rebuilt on every
            // call.
            uint crc = 0xFFFFFFFF;
            uint tmp;
            uint[] CRC32=new uint[256];
            for (i = 0; i < 256; i++)
            {
                tmp = (uint)i;
                for (int j = 8; j > 0; j--)
                {
                    if ((tmp & 0x00000001) == 0x00000001)
                        tmp = (tmp >> 1) ^ 0xEDB88320;
                    else
                        tmp >>= 1;
                }
                CRC32[i] = tmp;
            }
            for (i = 0; i < len; i++)
            {
                // The low byte of the running CRC XORed with the next input byte picks the table
                // entry; only the first len bytes of str are read.
                crc = (crc >> 8) ^ CRC32[((crc & 0x0ff) ^ str[i])];
            }
            // Both sides of each password check go through this function, so stored and typed
            // passwords are compared only as hashes.
            return (crc ^ 0xffffffff);
        }
        /////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 杂项命令
        /// </summary>
        private void cmdMisc(byte[] buf)
        {
            // Layout used here: buf[6] is the parameter code, buf[7] is 0 to read or 1 to write,
            // buf[8] is the value, and replies copy from buf[5]. buf is changed in place, so the
            // caller sees the read or clamped value in buf[8].
            switch (buf[6])
            {
                case (byte)MyCMD2.CMD_MISC_CONNECT:
                        // pTemp is declared in this first case but is in scope for the whole
                        // switch; later cases only assign it, so moving or removing this
                        // declaration breaks them. Connect replies with the three bytes buf[5] to
                        // buf[7].
                        byte[] pTemp = new byte[3];
                        Array.Copy(buf, 5, pTemp, 0, 3);
                        sendResponseData(pTemp, 3);
                    break;
                case (byte)MyCMD2.CMD_MISC_MUSIC_VOL:
                    // Read puts the control's value in buf[8] and replies with buf[5] to buf[8];
                    // write clamps, applies and echoes the clamped value. Any other buf[7] gets no
                    // reply.
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)mediaSliderMusicVol.Value;
                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        // Clamped first to MAX_VOL, then to the music maximum; with musicMax 40
                        // and MAX_VOL at least 40, a request of 60 is applied and echoed as 40.
                        if (buf[8] > MAX_VOL)
                            buf[8] = MAX_VOL;
                        if (buf[8] > systemData.musicMax)
                            buf[8] = systemData.musicMax;
                        mediaSliderMusicVol.Value = buf[8];

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_MIC_VOL:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)mediaSliderMicVol.Value;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        // Same clamping as music, bounded by micMax.
                        if (buf[8] > MAX_VOL)
                            buf[8] = MAX_VOL;
                        if (buf[8] > systemData.micMax)
                            buf[8] = systemData.micMax;
                        mediaSliderMicVol.Value = buf[8];

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_EFF_VOL:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)mediaSliderEffectVol.Value;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        if (buf[8] > MAX_VOL)
                            buf[8] = MAX_VOL;
                        if (buf[8] > systemData.effMax)
                            buf[8] = systemData.effMax;
                        mediaSliderEffectVol.Value = buf[8];

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_MODE:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)comboCurrentMode.SelectedIndex;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        // Modes 0 to 10 are accepted; 11 or more falls back to mode 0 rather than
                        // being rejected.
                        if (buf[8] > 10)
                            buf[8] = 0;
                        // systemData.Mode is set before RefreshAllParameter so that
                        // arrUserData[systemData.Mode] already names the new mode.
                        systemData.Mode = buf[8];
                        comboCurrentMode.SelectedIndex = buf[8];
                        RefreshAllParameter(arrUserData[systemData.Mode], systemData);   // the tabs show the new mode

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_INPUT:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)comboMusicInput.SelectedIndex;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        // Any index at or past the combo's item count becomes 0, so SelectedIndex
                        // is never set out of range.
                        if (buf[8] >= comboMusicInput.Items.Count)
                            buf[8] = 0;
                        systemData.input = buf[8];
                        comboMusicInput.SelectedIndex = buf[8];
                        
                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_MUSIC_START:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)mediaSliderMusicStartVol.Value;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        if (buf[8] > MAX_VOL)
                            buf[8] = MAX_VOL;
                        if (buf[8] > systemData.musicMax)
                            buf[8] = systemData.musicMax;
                        // The start value is bounded by musicMax as it stands when the request
                        // arrives.
                        systemData.musicStart =  buf[8];
                        mediaSliderMusicStartVol.Value =  buf[8];

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_MUSIC_MAX:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)mediaSliderMusicMaxVol.Value;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        // A new maximum is clamped only to MAX_VOL; the start and current volumes
                        // are not rechecked against it here.
                        if (buf[8] > MAX_VOL)
                            buf[8] = MAX_VOL;
                        systemData.musicMax = buf[8];
                        mediaSliderMusicMaxVol.Value = buf[8];

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_MIC_START:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)mediaSliderMicStartVol.Value;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        if (buf[8] > MAX_VOL)
                            buf[8] = MAX_VOL;
                        if (buf[8] > systemData.micMax)
                            buf[8] = systemData.micMax;
                        systemData.micStart = buf[8];
                        mediaSliderMicStartVol.Value = buf[8];

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_MIC_MAX:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)mediaSliderMicMaxVol.Value;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        if (buf[8] > MAX_VOL)
                            buf[8] = MAX_VOL;
                        systemData.micMax = buf[8];
                        mediaSliderMicMaxVol.Value = buf[8];

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_EFF_START:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)mediaSliderEffectStartVol.Value;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        if (buf[8] > MAX_VOL)
                            buf[8] = MAX_VOL;
                        if (buf[8] > systemData.effMax)
                            buf[8] = systemData.effMax;
                        systemData.effStart = buf[8];
                        mediaSliderEffectStartVol.Value = buf[8];

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_EFF_MAX:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)mediaSliderEffectMaxVol.Value;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        if (buf[8] > MAX_VOL)
                            buf[8] = MAX_VOL;
                        systemData.effMax = buf[8];
                        mediaSliderEffectMaxVol.Value = buf[8];

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_FBK:
                    if (buf[7] == 0)
                    {
                        buf[8] = (byte)mediaSliderFeedback.Value;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        // The feedback level is limited to 0 to 3.
                        if (buf[8] > 3)
                            buf[8] = 3;
                        systemData.fbk = buf[8];
                        mediaSliderFeedback.Value = buf[8];

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                case (byte)MyCMD2.CMD_MISC_LOCK:
                    if (buf[7] == 0)
                    {
                        buf[8] = systemData.kbLock;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    else if (buf[7] == 1)
                    {
                        // The lock accepts 0 to 3, but the checkbox shows only off for 0 and on
                        // for anything else.
                        if (buf[8] > 3)
                            buf[8] = 3;
                        systemData.kbLock = buf[8];
                        checkLock.Checked = ((buf[8]) != 0) ? true : false;

                        pTemp = new byte[4];
                        Array.Copy(buf, 5, pTemp, 0, 4);
                        sendResponseData(pTemp, 4);
                    }
                    break;
                // Upload and download requests, like any unknown code, get neither an action nor a
                // reply.
                case (byte)MyCMD2.CMD_MISC_UPLOAD:
                    break;
                case (byte)MyCMD2.CMD_MISC_DOWNLOAD:
                    break;
                default:
                    break;
            }
        }
        #region 几个设置滑动条的函数
        #region  换页面时的EQ的动作
        private void myFlatTab_MouseClick(object sender, MouseEventArgs e)
        {
            // Only direct children of each page are scanned, and the exact-type test skips
            // controls derived from myEQ. Each active EQ is repainted, then its IsActive flag is
            // cleared.
            foreach (Control cl in tabPageMusic.Controls)
            {
                if (typeof(myEQ) == cl.GetType() && ((myEQ)cl).IsActive)
                {
                    cl.Refresh();
                    ((myEQ)cl).IsActive = false;
                }
            }
            foreach (Control cl in tabPageMic.Controls)
            {
                if (typeof(myEQ) == cl.GetType() && ((myEQ)cl).IsActive)
                {
                    cl.Refresh();
                    ((myEQ)cl).IsActive = false;
                }
            }
            foreach (Control cl in tabPageEffect.Controls)
            {
                if (typeof(myEQ) == cl.GetType() && ((myEQ)cl).IsActive)
                {
                    cl.Refresh();
                    ((myEQ)cl).IsActive = false;
                }
            }
            // -1 is passed to each curve's SetActiveIndex, and focus moves to labelFocus, away
            // from the EQ controls.
            musicCurve.SetActiveIndex(-1);
            micCurve.SetActiveIndex(-1);
            effCurve.SetActiveIndex(-1);
            labelFocus.Focus();
        }
        #endregion
        private void tabPageMusic_Click(object sender, EventArgs e)
        {

        }


        #endregion
    }
}
