/*
 * Event handlers for the effect, system-limit and file controls. Each reacts to a slider, numeric
 * box, combo or check box and keeps paired controls in step. It records the value either in the
 * current mode's entry of arrUserData (indexed by systemData.Mode) or in systemData, then sends it
 * to the DSP through sendUsbComm4Para, sendUsbComm5Para or sendUsbCommEq. Per-mode handlers call
 * gotoUserMode with that mode's data before changing a field and sending, and skip both when the
 * stored value already matches, which also stops paired controls from echoing updates back and
 * forth. Effect EQ and crossover changes also move points on effCurve, and curve drags are copied
 * back into the myEQ controls. The file handlers save and load a binary image of eleven mode
 * records followed by one system record, and the connect buttons move myStatus between scanPort
 * and idle.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using StructPEQ;
using StructUserData;
using UsbHid;
using MyEQ;
using EqualizerCurve;



namespace KtvContrlV3
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Handles the hi-cut frequency slider of the effect path. It mirrors the value into
        /// numEffHiCutFreq and, when the stored value differs, sends the frequency together with
        /// the current hi-cut mode. It then redraws curve point 6 as a crossover filter; that
        /// redraw runs on every call, even when nothing was sent.
        /// </summary>
        private void mediaSliderEffHiCut_ValueChanged(object sender, EventArgs e)
        {
            short value = (short)mySliderEffHiCutFreq.Value;

            // Written only when different, so a change that started in the numeric box stops here
            // instead of bouncing back.
            if (numEffHiCutFreq.Value != value)
                numEffHiCutFreq.Value = value;

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].EffHiCutFreq != value)
            {
                // gotoUserMode gets the mode's data before the new frequency is written, and the
                // command carries both the hi-cut mode and the frequency, so a frequency change
                // resends the current filter mode as well.
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].EffHiCutFreq = value;
                sendUsbComm5Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_XOVER_ONLY, (byte)EFFECT_XOVER_CMD.EFFECT_XOVER_ONLY_HICUT, arrUserData[(int)systemData.Mode].EffHiCutMode,
                    (int)arrUserData[(int)systemData.Mode].EffHiCutFreq);
            }

            // Point 6 of effCurve is the hi-cut filter: gain 0 and Q 0.7 are fixed, OCT is 20, and
            // the type comes from getXoverMode applied to the stored mode byte.
            StructPEQ.TYPE_EQ mEQ;

            mEQ.OCT = 20;
            mEQ.f = arrUserData[(int)systemData.Mode].EffHiCutFreq;
            mEQ.g = 0.0;
            mEQ.q = 0.7;
            mEQ.type = getXoverMode(arrUserData[(int)systemData.Mode].EffHiCutMode);
            effCurve.SetPointPara(6, mEQ);
        }

        /// <summary>
        /// Handles the hi-cut filter type combo. The combo index itself is stored and sent as the
        /// mode byte. Unlike the slider handler, this one redraws the curve only when the mode
        /// actually changed.
        /// </summary>
        private void comboEffHiCutMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte mode = (byte)comboEffHiCutMode.SelectedIndex;
            if (arrUserData[(int)systemData.Mode].EffHiCutMode != mode)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].EffHiCutMode = mode;

                sendUsbComm5Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_XOVER_ONLY, (byte)EFFECT_XOVER_CMD.EFFECT_XOVER_ONLY_HICUT, arrUserData[(int)systemData.Mode].EffHiCutMode,
                    (int)arrUserData[(int)systemData.Mode].EffHiCutFreq);

                // Point 6 is rebuilt with the same fixed gain, Q and OCT as the slider handler, so
                // both paths draw the filter identically.
                StructPEQ.TYPE_EQ mEQ;

                mEQ.OCT = 20;
                mEQ.f = arrUserData[(int)systemData.Mode].EffHiCutFreq;
                mEQ.g = 0.0;
                mEQ.q = 0.7;
                mEQ.type = getXoverMode(arrUserData[(int)systemData.Mode].EffHiCutMode);
                effCurve.SetPointPara(6, mEQ);
            }
        }

        /// <summary>
        /// Receives an edit from one myEQ band control of the effect EQ. While bDisableSendComm is
        /// set it returns at once, touching neither the curve nor the DSP. Otherwise it moves the
        /// matching curve point, converts the band to the stored integer form and sends only that
        /// band with sendUsbCommEq.
        /// </summary>
        private void echoB_EQ1_ValueChanged(object sender, myEQ.MyEqEventArgs e)
        {
            if (bDisableSendComm)
                return;

            StructPEQ.TYPE_EQ My_PEQ = e.EQ;

            //value changed from UI, refresh the PEQ curve;
            if (!effCurve.CheckIsMoving())
            {
                effCurve.SetPointPara(e.Index, My_PEQ);
                effCurve.SetActiveIndex(e.Index);
            }

            //covert the parameter to MODx, and send to DSP;
            StructUserData.ClassUserData tmpData = new StructUserData.ClassUserData(arrUserData[(int)systemData.Mode]);
            StructUserData.PEQ pPEQ;

            // Gain and Q are scaled by G_DIV and Q_DIV to become integers. Convert.ToUInt16 and
            // Convert.ToInt16 round to the nearest integer with ties to even, so a scaled 12.5 is
            // stored as 12 and 13.5 as 14. A result outside the target range throws
            // OverflowException.
            pPEQ.F = Convert.ToUInt16(My_PEQ.f);
            pPEQ.G = Convert.ToInt16(My_PEQ.g * G_DIV);
            pPEQ.Q = Convert.ToUInt16(My_PEQ.q * Q_DIV);
            pPEQ.TYPE = My_PEQ.type;
            // The UI supplies OCT with its bypass bit (0x40, as myEQ and the curve read it); bit 7
            // of the stored band is kept.
            pPEQ.OCT = (byte)((My_PEQ.OCT) | (tmpData.EffEQ[e.Index].OCT & (byte)128));

            tmpData.EffEQ[e.Index] = pPEQ;
            StructUserData.StructUserDatas retData = tmpData.ConvertToStruct();
            gotoUserMode(retData);

            // Only band e.Index is sent, with the fixed argument 1 and the band index. The band
            // taken from tmpData is used, so the preserved bit 7 of OCT goes out with it.
            sendUsbCommEq(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_EQ, 1, e.Index, tmpData.EffEQ[e.Index]);
        }

        /// <summary>
        /// Copies a point dragged on effCurve back into the matching myEQ control, and returns
        /// while bDisableSendComm is set. Only direct children of tabPageEffect are visited. The
        /// exact-type test means a control of a type derived from myEQ is skipped.
        /// </summary>
        private void echoB_Curve_EqParaChanged(object sender, MyEqualizerCurve.ParaChangedEventArgs e)
        {
            if (bDisableSendComm)
                return;

            // xover
            foreach (Control tmp in tabPageEffect.Controls)
            {
                if (tmp.GetType() == typeof(myEQ))
                {
                    // The control whose Index equals the curve point receives frequency, gain, Q,
                    // type and bypass (bit 0x40 of OCT) and is marked active. Every other band
                    // control is marked inactive.
                    if (((myEQ)tmp).Index == e.Index)
                    {
                        ((myEQ)tmp).EQ_Freq = e.EQ.f;
                        ((myEQ)tmp).EQ_Gain = e.EQ.g;
                        ((myEQ)tmp).EQ_Q = e.EQ.q;
                        ((myEQ)tmp).Bypass = ((e.EQ.OCT & 0x40) == 0x40) ? true : false;
                        ((myEQ)tmp).EqType = e.EQ.type;
                        ((myEQ)tmp).IsActive = true;
                        // Only the updated control is refreshed explicitly.
                        tmp.Refresh();
                    }
                    else
                    {
                        ((myEQ)tmp).IsActive = false;
                    }
                }
            }
        }


        /// <summary>
        /// The curve's all-bypass flag is set and redrawn before the stored-value check, so the
        /// display follows the box even when the DSP is not sent anything.
        /// </summary>
        private void checkEffEqBypass_CheckedChanged(object sender, EventArgs e)
        {
            //update the effect curve, and auto redraw;
            effCurve.IsAllBypass = checkEffEqBypass.Checked;
            effCurve.Refresh();

            //sync to DSP;
            int tmp = checkEffEqBypass.Checked ? 1 : 0;
            // Bypass travels on the same crossover command as hi-cut, with sub-command 4 and the
            // flag 0 or 1.
            if (arrUserData[(int)systemData.Mode].EffEqPass != tmp)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].EffEqPass = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_XOVER_ONLY, 4, arrUserData[(int)systemData.Mode].EffEqPass);
            }
        }

        /// <summary>
        /// Resets the effect EQ controls toward defaultUserData. Frequency and Q are reset only
        /// when their check boxes are ticked, while gain is always zeroed and the type is set to
        /// the enum's default value.
        /// </summary>
        private void buttonEcho_EqReset_Click(object sender, EventArgs e)
        {
            StructUserData.ClassUserData tmpData = new StructUserData.ClassUserData(defaultUserData);

            foreach (Control tmp in tabPageEffect.Controls)
            {
                if (tmp.GetType() == typeof(myEQ))
                {
                    if (checkEffResetF.Checked)
                    {
                        ((myEQ)tmp).EQ_Freq = tmpData.EffEQ[((myEQ)tmp).Index].F;
                    }

                    if (checkEffResetQ.Checked)
                    {
                        ((myEQ)tmp).EQ_Q = tmpData.EffEQ[((myEQ)tmp).Index].Q / Q_DIV;
                    }

                    ((myEQ)tmp).EQ_Gain = 0;
                    ((myEQ)tmp).EqType = default(TYPE_IIR_MOD);
                }
            }

            // The crossover limits are reset through the numeric boxes: hi-cut goes to
            // MAX_MUSIC_HI_CUT and lo-cut to 10.
            numEffHiCutFreq.Value = MAX_MUSIC_HI_CUT;
            numEffLoCutFreq.Value = 10;
        }

        /// <summary>
        /// Echo volume: the label shows the slider value with a dB suffix in the selected language.
        /// The byte is stored and sent only when it differs from the mode's Echovol. The same
        /// label-then-guarded-send pattern repeats in the echo and reverb handlers below.
        /// </summary>
        private void mediaSliderEcho_Vol_ValueChanged(object sender, EventArgs e)
        {
            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Echo Vol:   ";
            }
            else
            {
                strTmp = "音量:  ";
            }

            strTmp += String.Format("{0}", (byte)mediaSliderEcho_Vol.Value);
            labelEcho_Vol.Text = strTmp + "dB";

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].Echovol != (byte)mediaSliderEcho_Vol.Value)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].Echovol = (byte)mediaSliderEcho_Vol.Value;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_ECHO_VOL, 1, arrUserData[(int)systemData.Mode].Echovol);
            }
        }

        /// <summary>
        /// Echo repeat in percent, following the same pattern with CMD_EFF_ECHO_REP.
        /// </summary>
        private void mediaSliderEcho_Repeat_ValueChanged(object sender, EventArgs e)
        {
            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Echo Repeat:   ";
            }
            else
            {
                strTmp = "重复:  ";
            }

            strTmp += String.Format("{0}", (byte)mediaSliderEcho_Repeat.Value);
            labelEcho_Repeat.Text = strTmp + "%";

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].Echorep != (byte)mediaSliderEcho_Repeat.Value)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].Echorep = (byte)mediaSliderEcho_Repeat.Value;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_ECHO_REP, 1, arrUserData[(int)systemData.Mode].Echorep);
            }
        }

        /// <summary>
        /// Left echo delay in ms. When the value changes and checkEchodlySync is ticked, the right
        /// slider is shifted by the same amount rather than set equal, which keeps the gap between
        /// the two channels.
        /// </summary>
        private void mediaSliderEcho_LchDelay_ValueChanged(object sender, EventArgs e)
        {
            UInt16 lvalue = (UInt16)mediaSliderEcho_LchDelay.Value;
            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Lch Delay:   ";
            }
            else
            {
                strTmp = "左声道延时:  ";
            }

            strTmp += String.Format("{0}", lvalue);
            labelEcho_LchDelay.Text = strTmp + "ms";

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].EcholchDly != lvalue)
            {
                // The offset is taken before EcholchDly is overwritten and can be negative.
                // Example: moving left from 10 to 15 while right is at 12 gives ofs 5, and the
                // right slider moves to 17, whose own handler then stores and sends it.
                int ofs = lvalue - arrUserData[(int)systemData.Mode].EcholchDly;
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].EcholchDly = lvalue;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_ECHO_LDLY, 1, arrUserData[(int)systemData.Mode].EcholchDly);
                if (checkEchodlySync.Checked)
                {
                    // This runs after the left value has been sent, so the DSP receives the left
                    // delay before the right one.
                    mediaSliderEcho_RchDelay.Value += ofs;
                }
            }
        }

        /// <summary>
        /// Right echo delay. Its send does not depend on the sync box, which only links changes
        /// made to the left slider.
        /// </summary>
        private void mediaSliderEcho_RchDly_ValueChanged(object sender, EventArgs e)
        {
            UInt16 lvalue = (UInt16)mediaSliderEcho_RchDelay.Value;

            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Rch Delay:   ";
            }
            else
            {
                strTmp = "右声道延时:  ";
            }

            strTmp += String.Format("{0}", lvalue);
            labelEcho_RchDelay.Text = strTmp + "ms";

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].EchorchDly != lvalue)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].EchorchDly = lvalue;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_ECHO_RDLY, 1, arrUserData[(int)systemData.Mode].EchorchDly);
            }
        }

        /// <summary>
        /// The slider counts half-milliseconds. The label shows Value times 0.5 with one decimal,
        /// so 7 displays as 3.5 ms, while the raw 7 is stored and sent.
        /// </summary>
        private void mediaSliderEcho_PreDly_ValueChanged(object sender, EventArgs e)
        {
            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Pre-Delay:   ";
            }
            else
            {
                strTmp = "预延时:  ";
            }

            strTmp += String.Format("{0:f1} ms", mediaSliderEcho_PreDelay.Value * 0.5);
            labelEcho_PreDelay.Text = strTmp;

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].EchopreDly != (byte)mediaSliderEcho_PreDelay.Value)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].EchopreDly = (byte)mediaSliderEcho_PreDelay.Value;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_ECHO_PDLY, 1, arrUserData[(int)systemData.Mode].EchopreDly);
            }
        }

        /// <summary>
        /// Reverb volume, using the same guarded pattern with CMD_EFF_REV_VOL.
        /// </summary>
        private void mediaSliderRevVol_ValueChanged(object sender, EventArgs e)
        {
            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Rev Vol:   ";
            }
            else
            {
                strTmp = "音量:  ";
            }

            strTmp += String.Format("{0}", (byte)mediaSliderRevVol.Value);
            labelRevVol.Text = strTmp + "dB";

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].RevVol != (byte)mediaSliderRevVol.Value)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].RevVol = (byte)mediaSliderRevVol.Value;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_REV_VOL, 1, arrUserData[(int)systemData.Mode].RevVol);
            }
        }

        /// <summary>
        /// Reverb pre-delay. Unlike the echo pre-delay, the slider value is shown directly in ms.
        /// </summary>
        private void mediaSliderRevPreDelay_ValueChanged(object sender, EventArgs e)
        {
            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Pre-Delay:   ";
            }
            else
            {
                strTmp = "混响预延时:  ";
            }

            strTmp += String.Format("{0} ms", mediaSliderRevPreDelay.Value);
            labelRevPreDelay.Text = strTmp;

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].RevPreDly != (byte)mediaSliderRevPreDelay.Value)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].RevPreDly = (byte)mediaSliderRevPreDelay.Value;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_REV_PDLY, 1, arrUserData[(int)systemData.Mode].RevPreDly);
            }
        }

        /// <summary>
        /// Reverb decay: the label shows the value divided by G_DIV to one decimal with an s
        /// suffix, while the undivided byte is what gets stored and sent.
        /// </summary>
        private void mediaSliderRevDecay_ValueChanged(object sender, EventArgs e)
        {
            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Rev Time:   ";
            }
            else
            {
                strTmp = "混响时间:  ";
            }

            strTmp += String.Format("{0:f1}", mediaSliderRevDecay.Value / G_DIV);
            labelRevDecay.Text = strTmp + "s";

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].RevDecay != (byte)mediaSliderRevDecay.Value)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].RevDecay = (byte)mediaSliderRevDecay.Value;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_REV_DECAY, 1, arrUserData[(int)systemData.Mode].RevDecay);
            }
        }

        /// <summary>
        /// The three reverb tap handlers share CMD_EFF_REV_TIME and differ only in the sub-index 1,
        /// 2 or 3 and the RevTime field they update.
        /// </summary>
        private void mySliderRevTime1_ValueChanged(object sender, EventArgs e)
        {
            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Rev Tap1:   ";
            }
            else
            {
                strTmp = "混响抽头1:  ";
            }

            strTmp += String.Format("{0}", mySliderRevTime1.Value);
            labelRevTime1.Text = strTmp;

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].RevTime1 != (byte)mySliderRevTime1.Value)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].RevTime1 = (byte)mySliderRevTime1.Value;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_REV_TIME, 1, arrUserData[(int)systemData.Mode].RevTime1);
            }
        }

        private void mySliderRevTime2_ValueChanged(object sender, EventArgs e)
        {
            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Rev Tap2:   ";
            }
            else
            {
                strTmp = "混响抽头2:  ";
            }

            strTmp += String.Format("{0}", mySliderRevTime2.Value);
            labelRevTime2.Text = strTmp;

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].RevTime2 != (byte)mySliderRevTime2.Value)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].RevTime2 = (byte)mySliderRevTime2.Value;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_REV_TIME, 2, arrUserData[(int)systemData.Mode].RevTime2);
            }
        }

        private void mySliderRevTime3_ValueChanged(object sender, EventArgs e)
        {
            String strTmp;
            if (bLanguageEN)
            {
                strTmp = "Rev Tap3:   ";
            }
            else
            {
                strTmp = "混响抽头3:  ";
            }

            strTmp += String.Format("{0}", mySliderRevTime3.Value);
            labelRevTime3.Text = strTmp;

            //send to DSP;
            if (arrUserData[(int)systemData.Mode].RevTime3 != (byte)mySliderRevTime3.Value)
            {
                gotoUserMode(arrUserData[(int)systemData.Mode]);
                arrUserData[(int)systemData.Mode].RevTime3 = (byte)mySliderRevTime3.Value;
                sendUsbComm4Para(MyCMD1.CMD_EFF, MyCMD2.CMD_EFF_REV_TIME, 3, arrUserData[(int)systemData.Mode].RevTime3);
            }
        }

        private void radioButtonEchoMode_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonEchoMode.Checked)
            {
                groupEcho.Visible = true;
                groupReverb.Visible = true;
            }
            else
            {
                groupEcho.Visible = true;
                groupReverb.Visible = true;
            }
        }

        /// <summary>
        /// OTHER PARAMETER;
        /// </summary>
        private void checkBoxFeedbackOn_CheckedChanged(object sender, EventArgs e)
        {
            // Feedback on/off is system-wide: it updates systemData rather than a mode record and
            // calls no gotoUserMode. It sends sub-command 3 of CMD_SYS_FBK on every change that
            // bDisableSendComm does not suppress.
            if (bDisableSendComm)
                return;

            systemData.fbkOn = (byte)((checkBoxFeedbackOn.Checked == true) ? 1 : 0);
            sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_FBK, 3, systemData.fbkOn);
        }


        /// <summary>
        /// The feedback slider and combo mirror each other. Example: the slider moves to 4 while
        /// the combo shows 2. Setting the combo to 4 raises comboFeedback_SelectedIndexChanged,
        /// which finds both equal and does nothing, and then this handler stores and sends 4 once
        /// with sub-command 1.
        /// </summary>
        private void mediaSliderFeedback_ValueChanged(object sender, EventArgs e)
        {
            if (bDisableSendComm)
                return;

            if (comboFeedback.SelectedIndex != mediaSliderFeedback.Value)
            {
                comboFeedback.SelectedIndex = (int)mediaSliderFeedback.Value;

                systemData.fbk = (byte)mediaSliderFeedback.Value;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_FBK, 1, systemData.fbk);
            }
        }

        /// <summary>
        /// Mirror of the slider handler: it sets the slider first, whose handler then sees both
        /// controls equal, and the send happens here.
        /// </summary>
        private void comboFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboFeedback.SelectedIndex != mediaSliderFeedback.Value)
            {
                mediaSliderFeedback.Value = comboFeedback.SelectedIndex;
                systemData.fbk = (byte)mediaSliderFeedback.Value;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_FBK, 1, systemData.fbk);
            }
        }

        /// <summary>
        /// Music start volume, kept at or below systemData.musicMax by clamping the slider before
        /// it is read. The slider and numTextMusicStartVol sync each other. The handler raised by
        /// that sync finds musicStart already equal and sends nothing, so one user change produces
        /// one command. Example: with max 20, a slider dragged to 25 is put back to 20, and 20 is
        /// what gets stored.
        /// </summary>
        private void mediaSliderMusicStartVol_ValueChanged(object sender, EventArgs e)
        {
            if (mediaSliderMusicStartVol.Value > systemData.musicMax)
            {
                mediaSliderMusicStartVol.Value = (int)systemData.musicMax;
            }

            int tmp = (int)mediaSliderMusicStartVol.Value;
            if (systemData.musicStart != tmp)
            {
                systemData.musicStart = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_MUSIC_START, 1, systemData.musicStart);
            }

            if (numTextMusicStartVol.Value != tmp)
                numTextMusicStartVol.Value = tmp;
        }

        private void numTextMusicStartVol_ValueChanged(object sender, EventArgs e)
        {
            if (numTextMusicStartVol.Value > systemData.musicMax)
            {
                numTextMusicStartVol.Value = (int)systemData.musicMax;
            }

            int tmp = (int)numTextMusicStartVol.Value;
            if (systemData.musicStart != tmp)
            {
                systemData.musicStart = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_MUSIC_START, 1, systemData.musicStart);
            }

            if (mediaSliderMusicStartVol.Value != tmp)
                mediaSliderMusicStartVol.Value = tmp;
        }

        /// <summary>
        /// Music max volume is not clamped. Lowering it leaves musicStart as it is, because the
        /// start handlers clamp only when their own control changes.
        /// </summary>
        private void mediaSliderMusicMaxVol_ValueChanged(object sender, EventArgs e)
        {
            int tmp = (int)mediaSliderMusicMaxVol.Value;
            if (systemData.musicMax != tmp)
            {
                systemData.musicMax = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_MUSIC_MAX, 1, systemData.musicMax);
            }

            if (numTextMusicMaxVol.Value != tmp)
                numTextMusicMaxVol.Value = tmp;
        }


        /// <summary>
        /// Same steps as the slider handler, with the roles of the two controls swapped.
        /// </summary>
        private void numTextMusicMaxVol_ValueChanged(object sender, EventArgs e)
        {
            int tmp = (int)numTextMusicMaxVol.Value;
            if (systemData.musicMax != tmp)
            {
                systemData.musicMax = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_MUSIC_MAX, 1, systemData.musicMax);
            }

            if (mediaSliderMusicMaxVol.Value != tmp)
                mediaSliderMusicMaxVol.Value = tmp;
        }

        /// <summary>
        /// The mic start and max volumes follow the same clamp, store, send and mirror steps as the
        /// music pair, using micStart, micMax and the CMD_SYS_MIC_* commands.
        /// </summary>
        private void mediaSliderMicStartVol_ValueChanged(object sender, EventArgs e)
        {
            if (mediaSliderMicStartVol.Value > systemData.micMax)
            {
                mediaSliderMicStartVol.Value = (int)systemData.micMax;
            }

            int tmp = (int)mediaSliderMicStartVol.Value;
            if (systemData.micStart != tmp)
            {
                systemData.micStart = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_MIC_START, 1, systemData.micStart);
            }

            if (numTextMicStartVol.Value != tmp)
                numTextMicStartVol.Value = tmp;
        }

        private void numTextMicStartVol_ValueChanged(object sender, EventArgs e)
        {
            if (numTextMicStartVol.Value > systemData.micMax)
            {
                numTextMicStartVol.Value = (int)systemData.micMax;
            }

            int tmp = (int)numTextMicStartVol.Value;
            if (systemData.micStart != tmp)
            {
                systemData.micStart = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_MIC_START, 1, systemData.micStart);
            }

            if (mediaSliderMicStartVol.Value != tmp)
                mediaSliderMicStartVol.Value = tmp;
        }

        private void mediaSliderMicMaxVol_ValueChanged(object sender, EventArgs e)
        {
            int tmp = (int)mediaSliderMicMaxVol.Value;
            if (systemData.micMax != tmp)
            {
                systemData.micMax = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_MIC_MAX, 1, systemData.micMax);
            }

            if (numTextMicMaxVol.Value != tmp)
                numTextMicMaxVol.Value = tmp;
        }

        private void numTextMicMaxVol_ValueChanged(object sender, EventArgs e)
        {
            int tmp = (int)numTextMicMaxVol.Value;
            if (systemData.micMax != tmp)
            {
                systemData.micMax = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_MIC_MAX, 1, systemData.micMax);
            }

            if (mediaSliderMicMaxVol.Value != tmp)
                mediaSliderMicMaxVol.Value = tmp;
        }

        /// <summary>
        /// The effect start and max volumes repeat the same scheme with effStart, effMax and the
        /// CMD_SYS_EFF_* commands.
        /// </summary>
        private void mediaSliderEffectStartVol_ValueChanged(object sender, EventArgs e)
        {
            if (mediaSliderEffectStartVol.Value > systemData.effMax)
            {
                mediaSliderEffectStartVol.Value = (int)systemData.effMax;
            }

            int tmp = (int)mediaSliderEffectStartVol.Value;
            if (systemData.effStart != tmp)
            {
                systemData.effStart = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_EFF_START, 1, systemData.effStart);
            }

            if (numTextEffectStartVol.Value != tmp)
                numTextEffectStartVol.Value = tmp;
        }

        private void numTextEffectStartVol_ValueChanged(object sender, EventArgs e)
        {
            if (numTextEffectStartVol.Value > systemData.effMax)
            {
                numTextEffectStartVol.Value = (int)systemData.effMax;
            }

            int tmp = (int)numTextEffectStartVol.Value;
            if (systemData.effStart != tmp)
            {
                systemData.effStart = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_EFF_START, 1, systemData.effStart);
            }

            if (mediaSliderEffectStartVol.Value != tmp)
                mediaSliderEffectStartVol.Value = tmp;
        }

        private void mediaSliderEffectMaxVol_ValueChanged(object sender, EventArgs e)
        {
            int tmp = (int)mediaSliderEffectMaxVol.Value;
            if (systemData.effMax != tmp)
            {
                systemData.effMax = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_EFF_MAX, 1, systemData.effMax);
            }

            if (numTextEffectMaxVol.Value != tmp)
                numTextEffectMaxVol.Value = tmp;
        }

        private void numTextEffectMaxVol_ValueChanged(object sender, EventArgs e)
        {
            int tmp = (int)numTextEffectMaxVol.Value;
            if (systemData.effMax != tmp)
            {
                systemData.effMax = (byte)tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_EFF_MAX, 1, systemData.effMax);
            }

            if (mediaSliderEffectMaxVol.Value != tmp)
                mediaSliderEffectMaxVol.Value = tmp;
        }

        /// <summary>
        /// Start mode: the combo index is stored in systemData.modeStart and sent as is, only on
        /// change and only while sending is enabled.
        /// </summary>
        private void comboStartMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bDisableSendComm)
                return;

            if (systemData.modeStart != (byte)comboStartMode.SelectedIndex)
            {
                byte tmp = (byte)comboStartMode.SelectedIndex;
                systemData.modeStart = tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_MODE, 1, tmp);
            }
        }

        /// <summary>
        /// The start-init flag is sent as 0 or 1 under CMD_SYS_STARTMODE, only when it changes.
        /// </summary>
        private void checkStartInit_CheckedChanged(object sender, EventArgs e)
        {
            byte tmp = (byte)((checkStartInit.Checked == true) ? 1 : 0);

            if (systemData.startInitOn != tmp)
            {
                systemData.startInitOn = tmp;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_STARTMODE, 1, tmp);
            }
        }


        /// <summary>
        /// A mouse press on the tab strip zeroes unlockAdvanceTimer; leaving the strip sets it to
        /// -1.
        /// </summary>
        private void myFlatTab_MouseDown(object sender, MouseEventArgs e)
        {
            unlockAdvanceTimer = 0;
        }

        private void myFlatTab_MouseLeave(object sender, EventArgs e)
        {
            unlockAdvanceTimer = -1;
        }

        private void myFlatTab_MouseUp(object sender, MouseEventArgs e)
        {
            // On release, the advanced settings group is shown only if the counter has reached
            // MIN_MUSIC_HI_CUT. Otherwise that group is hidden together with the five related
            // groups.
            if (unlockAdvanceTimer >= MIN_MUSIC_HI_CUT)
            {
                groupAdvanceSetting.Visible = true;
            }
            else
            {
                groupAdvanceSetting.Visible = false;
                groupOutCmp.Visible = false;
                groupOutVol.Visible = false;
                groupLimit.Visible = false;
                groupMicNoiseGate.Visible = false;
                groupMusicNoiseGate.Visible = false;
            }
        }

        /// <summary>
        /// Mute is not recorded in systemData; every change of the box sends 0 or 1.
        /// </summary>
        private void checkMute_CheckedChanged(object sender, EventArgs e)
        {
            byte tmp;
            tmp = (byte)((checkMute.Checked == true) ? 1 : 0);
            sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SYS_MUTE, 1, tmp);
        }

        /// <summary>
        /// COMMON BUTTONS;
        /// </summary>
        private void buttonConnectOn_Click(object sender, EventArgs e)
        {
            // Returns when the button is disabled, so invoking the handler directly then has no
            // effect.
            if (buttonConnectOn.Enabled == false)
                return;

            // At most one connect window is kept. A new Form2 is created only when none exists or
            // the old one was disposed, and only then does scanning start. Otherwise the open
            // window is brought to the front and the scan is not restarted.
            if (frmConnect == null || frmConnect.IsDisposed)
            {
                frmConnect = new Form2();
                frmConnect.setProgressBarValue(0, MIN_MUSIC_HI_CUT);
                frmConnect.displayConnectStatus("扫描端口...");
                frmConnect.Show();

                // After the window is shown, myStatus becomes scanPort and the scan index is reset
                // to -1.
                myStatus = MyStatus.scanPort;
                scanPortIndexer = -1;
            }
            else
            {
                frmConnect.Activate();
            }
        }

        /// <summary>
        /// Closes the port first, then swaps the button states and returns myStatus to idle, which
        /// lets buttonLoadFile_Click apply a loaded file directly to the live data.
        /// </summary>
        private void buttonConnectOff_Click(object sender, EventArgs e)
        {
            CloseSerialPort();

            if (buttonConnectOff.Enabled == true)
            {
                buttonConnectOff.Enabled = false;
            }
            buttonConnectOn.Enabled = true;

            myStatus = MyStatus.idle;
        }

        /// <summary>
        /// The expected layout is eleven StructUserDatas records, each the size of defUserData,
        /// followed by one systemData record. The file is rejected when its length differs at all,
        /// or when any record's sig is not 0x81125730.
        /// </summary>
        private void buttonLoadFile_Click(object sender, EventArgs e)
        {
            try
            {

                if (openFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    strLoadFileFullPath = openFileDlg.FileName;

                    // buffOpenFile keeps its own copy of the whole file.
                    byte[] fileData = File.ReadAllBytes(strLoadFileFullPath);
                    buffOpenFile = new byte[fileData.Length];
                    fileData.CopyTo(buffOpenFile, 0);


                    Byte[] UserData1Buffer = new Byte[myConvert.getStructSize(defUserData) * 11];
                    Byte[] SystemDataBuffer = new Byte[myConvert.getStructSize(systemData)];

                    // Example: with a record size U and a system size S, the file must be exactly
                    // 11U + S bytes, so a file one byte longer is rejected.
                    if (fileData.Length != UserData1Buffer.Length + SystemDataBuffer.Length)
                    {
                        if (radioButtonEN.Checked)
                        {
                            MessageBox.Show("The file size does not match!", "Error");
                        }
                        else
                        {
                            MessageBox.Show("文件大小不符!", "错误");
                        }
                        return;
                    }

                    int i;
                    for (i = 0; i < UserData1Buffer.Length; i++)
                    {
                        UserData1Buffer[i] = fileData[i];
                    }

                    for (i = 0; i < SystemDataBuffer.Length; i++)
                    {
                        SystemDataBuffer[i] = fileData[i + UserData1Buffer.Length];
                    }

                    StructUserData.StructUserDatas[] fileModeData = new StructUserData.StructUserDatas[11];
                    // Fills the eleven records from the first part of the buffer; the remaining
                    // bytes were copied into SystemDataBuffer.
                    myConvert.copyBytesToStructs(ref fileModeData, UserData1Buffer, 11);

                    // Every record must carry the signature. The first mismatch ends the load
                    // before downloadModeData or downloadSystemData are changed.
                    foreach (StructUserData.StructUserDatas tmp in fileModeData)
                    {
                        if (tmp.sig != 0x81125730)
                        {
                            if (radioButtonEN.Checked)
                            {
                                MessageBox.Show("The file format does not match!", "Error");
                            }
                            else
                            {
                                MessageBox.Show("文件格式不符!", "错误");
                            }
                            return;
                        }
                    }
                    // From here the file counts as accepted: the records and system data are
                    // staged for download and the download button is enabled, even if the mode
                    // dialog below is cancelled.
                    downloadModeData = fileModeData;
                    myConvert.copyBytesToStruct(ref downloadSystemData, SystemDataBuffer);

                    textLoadFilePath.Text = strLoadFileFullPath;
                    buttonDownLoad.Enabled = true;

                    KtvContrlV3.selModes selMode = new KtvContrlV3.selModes();
                    // tmpOpenData keeps the file's records apart, because downloadModeData is
                    // rewritten in place in the loop below and a later srcSelModes entry could
                    // otherwise read a slot that was already replaced.
                    StructUserData.StructUserDatas[] tmpOpenData = new StructUserData.StructUserDatas[11];
                    for (i = 0; i < 11; i++)
                    {
                        tmpOpenData[i] = downloadModeData[i];
                    }

                    // When confirmed, each slot i keeps the current arrUserData[i] if selModes[i]
                    // is false, or otherwise takes file record srcSelModes[i]; for example,
                    // srcSelModes[2] = 5 copies the file's sixth record into slot 2. When not
                    // confirmed, all eleven file records stay as loaded.
                    if (selMode.ShowDialog() == DialogResult.OK)
                    {
                        for (i = 0; i < selModes.Length; i++)
                        {
                            if (!selModes[i])
                            {
                                downloadModeData[i] = arrUserData[i];
                            }
                            else
                            {
                                downloadModeData[i] = tmpOpenData[srcSelModes[i]];
                            }
                        }
                    }

                    // The data is applied to the live arrays only while idle. In that case
                    // systemData also comes from the file, and RefreshAllParameter redraws the
                    // controls for the file's current Mode. When not idle, the data stays in the
                    // download buffers.
                    if (myStatus == MyStatus.idle)
                    {
                        for (i = 0; i < 11; i++)
                        {
                            arrUserData[i] = downloadModeData[i];
                        }

                        systemData = downloadSystemData;
                        RefreshAllParameter(arrUserData[(int)systemData.Mode], systemData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an I/O error reading the file, is shown with its full
                // text.
                MessageBox.Show(ex.ToString());
            }
        }



        /// <summary>
        /// Writes the eleven mode records from arrUserData followed by systemData. This is the same
        /// layout buttonLoadFile_Click reads, so a saved file passes its size check as long as the
        /// struct sizes are unchanged.
        /// </summary>
        private void buttonSaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    strSaveFileFullPath = saveFileDlg.FileName;
                    // Whatever extension was typed is replaced with .mod.
                    strSaveFileFullPath = Path.ChangeExtension(strSaveFileFullPath, ".mod");
                    textSaveFilePath.Text = strSaveFileFullPath;

                    Byte[] SystemDataBuffer = new Byte[myConvert.getStructSize(systemData)];
                    Byte[] UserData1Buffer = new Byte[myConvert.getStructSize(defUserData) * 11];

                    myConvert.copyStructToBytes(ref SystemDataBuffer, systemData);
                    myConvert.copyStructsToBytes(ref UserData1Buffer, arrUserData, 11);

                    Byte[] tmpData = new Byte[UserData1Buffer.Length + SystemDataBuffer.Length];
                    UserData1Buffer.CopyTo(tmpData, 0);
                    SystemDataBuffer.CopyTo(tmpData, UserData1Buffer.Length);

                    //create the *.mod file;
                    FileStream outStream = new FileStream(strSaveFileFullPath, FileMode.Create);
                    BinaryWriter writeBinary = new BinaryWriter(outStream);

                    // FileMode.Create truncates an existing file of the same name, so the saved
                    // image replaces it completely.
                    writeBinary.Write(tmpData, 0, tmpData.Length);

                    writeBinary.Flush();
                    // Closing the BinaryWriter also closes the FileStream beneath it.
                    writeBinary.Close();

                    if (radioButtonEN.Checked)
                    {
                        MessageBox.Show("Data save successed!", "Message");
                    }
                    else
                    {
                        MessageBox.Show("数据保存成功!", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
