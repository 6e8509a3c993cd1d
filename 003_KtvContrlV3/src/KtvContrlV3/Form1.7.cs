/*
 * Event handlers for the form's effect volume, music, microphone and effect-output controls. Each
 * handler keeps a numeric box, slider, combo or check box in step with its partner control,
 * records the new value, sends it to the device with one of the sendUsbComm calls, and in most
 * cases redraws the matching point on an equalizer curve. Per-mode settings live in arrUserData,
 * indexed by systemData.Mode, and handlers that change one call gotoUserMode before writing it;
 * input and effect volume live directly in systemData and skip gotoUserMode. Paired controls
 * update each other, and a check against the stored value stops the value being resent from the
 * second handler. EQ band edits flow both ways: a band control feeds its curve, and moving the
 * curve feeds the band controls, with bDisableSendComm stopping both directions.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using StructPEQ;
using MyEQ;
using EqualizerCurve;
using StructUserData;
using UsbHid;

namespace KtvContrlV3
{
    public partial class Form1 : Form
    {
        private void mediaSliderEffectVol_ValueChanged(object sender, EventArgs e)
        {
            // The value is clamped against the ceiling slider before anything is stored. For
            // example, with mediaSliderEffectMaxVol at 40, a drag to 55 snaps the slider back to
            // 40, and 40 is what is stored and sent.
            if(mediaSliderEffectVol.Value > mediaSliderEffectMaxVol.Value)
            {
                mediaSliderEffectVol.Value = mediaSliderEffectMaxVol.Value;
            } 

            // The check is against the numeric box, not systemData.effVol. When numEffVol already
            // shows this value, its own handler has already stored and sent it, so this handler
            // stays quiet.
            if ((int)numEffVol.Value != mediaSliderEffectVol.Value)
            {
                systemData.effVol = (byte)mediaSliderEffectVol.Value;
                numEffVol.Value = (decimal)mediaSliderEffectVol.Value;

                // Sub-command 1 of CMD_SET_VOL_SEL carries the effect volume byte. buttonEffMute
                // uses sub-command 2 of the same command for mute.
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SET_VOL_SEL, 1, systemData.effVol);
            }
        }

        private void numEffVol_ValueChanged(object sender, EventArgs e)
        {
            // The (int) conversion of the decimal drops any fraction toward zero.
            int val = (int)(this.numEffVol.Value);
            // Unlike the slider handler, there is no ceiling check here, so the typed value is
            // stored and sent as it is.
            if (mediaSliderEffectVol.Value != val)
            {
                systemData.effVol = (byte)val;
                mediaSliderEffectVol.Value = (double)val;

                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SET_VOL_SEL, 1, systemData.effVol);
            }
        }

        private void buttonEffMute_Click(object sender, EventArgs e)
        {
            // bMuteEff holds the current mute state. Each click flips it, recolours the button
            // (red when muted, yellow-green when live) and sends 1 for muted or 0 for live as the
            // value of sub-command 2.
            if (bMuteEff)
            {
                buttonEffMute.BackColor = Color.YellowGreen;
                bMuteEff = false;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SET_VOL_SEL, 2, 0);
            }
            else
            {
                buttonEffMute.BackColor = Color.Red;
                bMuteEff = true;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SET_VOL_SEL, 2, 1);
            }
        }

        private void musicEQ1_ValueChanged(object sender, myEQ.MyEqEventArgs e)
        {
            // While bDisableSendComm is set, a band change neither moves musicCurve nor reaches
            // the device.
            if (bDisableSendComm)
            {
                return;
            }

            TYPE_EQ mEq = e.EQ;
            // When musicCurve.CheckIsMoving() is true, the curve point and active index are left
            // alone, and only the saved data and the device are updated.
            if (!musicCurve.CheckIsMoving())
            {
                musicCurve.SetPointPara(e.Index, mEq);
                musicCurve.SetActiveIndex(e.Index);
            }

            //保存参数


            //系统用户数据配置，设定为USERMODE
            ClassUserData tempUserData = new ClassUserData(arrUserData[(byte)systemData.Mode]);
            // The band is rebuilt in the integer form the stored record uses: frequency via
            // UInt16, gain times G_DIV as Int16, and Q times Q_DIV as UInt16. Convert rounds to
            // the nearest value (ties to even) rather than truncating, and it throws
            // OverflowException if a scaled value falls outside the target type's range.
            PEQ tempPeq;
            tempPeq.F = Convert.ToUInt16(mEq.f);
            tempPeq.G = Convert.ToInt16(mEq.g * G_DIV);
            tempPeq.Q = Convert.ToUInt16(mEq.q * Q_DIV);
            tempPeq.TYPE = mEq.type;
            tempPeq.OCT = mEq.OCT;
            // Only the indexed band of the copy is replaced; the other bands keep the values
            // copied from the current mode's record.
            tempUserData.MusicEQ[e.Index] = tempPeq;

            // The edited copy, converted back to the struct form, goes to gotoUserMode before the
            // band is sent with sendUsbCommEq under sub-command 1 and the band index.
            StructUserDatas tempUser = tempUserData.ConvertToStruct();
            gotoUserMode(tempUser); 

            //发送数据           
            sendUsbCommEq(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_EQ, 1, e.Index, tempUserData.MusicEQ[e.Index]);
        }

        /// <summary>
        /// This is the reverse path of musicEQ1_ValueChanged. When a point on musicCurve changes,
        /// the band control with the same Index takes the point's values and is marked active, and
        /// the other band controls found are marked inactive, so one band is highlighted at a time.
        /// </summary>
        private void musicCurve_EqParaChanged(object sender, MyEqualizerCurve.ParaChangedEventArgs e)
        {
            if (bDisableSendComm)
            {
                return;
            }


            // Only direct children of tabPageMusic are scanned, and the GetType() == typeof test
            // matches myEQ exactly. Band controls nested in another container, or of a derived
            // type, are skipped.
            foreach (Control control in tabPageMusic.Controls)
            {
                if (control.GetType() == typeof(MyEQ.myEQ))
                {
                    if (((MyEQ.myEQ)control).Index == e.Index)
                    {
                        ((MyEQ.myEQ)control).EQ_Freq = e.EQ.f;
                        ((MyEQ.myEQ)control).EQ_Gain = e.EQ.g;
                        ((MyEQ.myEQ)control).EQ_Q = e.EQ.q;
                        ((MyEQ.myEQ)control).Bypass = ((e.EQ.OCT & nUsbReportCnt) == nUsbReportCnt);
                        ((MyEQ.myEQ)control).EqType = e.EQ.type;
                        ((MyEQ.myEQ)control).IsActive = true;
                        ((MyEQ.myEQ)control).Refresh();
                    }
                    else
                    {
                        ((MyEQ.myEQ)control).IsActive = false;
                    }
                }
            }

        }

        /// <summary>
        /// Maps a cut-type combo index to the filter type, so the case order must match the items
        /// of every combo passed in. Any other index, including -1 when nothing is selected, falls
        /// back to E_XOVER_MOD_LR, the same as index 2. Every caller stores the family in the
        /// TYPE_IIR_MOD field of a cut point (OCT LPF/HPF), so it is returned as that type.
        /// </summary>
        public TYPE_IIR_MOD getXoverMode(int index)
        {
            TYPE_XOVER_MOD mode;
            switch(index)
            {
                case 0:
                    mode = TYPE_XOVER_MOD.E_XOVER_MOD_BUTTERWORTH;                 
                    break;
                case 1:
                    mode = TYPE_XOVER_MOD.E_XOVER_MOD_BESSEL;                
                    break;
                case 2:
                    mode = TYPE_XOVER_MOD.E_XOVER_MOD_LR;                
                    break;
                case 3:
                    mode = TYPE_XOVER_MOD.E_XOVER_MOD_CHEBYSHEV;               
                    break;
                case 4:
                    mode = TYPE_XOVER_MOD.E_XOVER_MOD_LINK_RILEY;                
                    break;
                case 5:
                    mode = TYPE_XOVER_MOD.E_XOVER_MOD_GAUSSIAN;                 
                    break;
                case 6:
                    mode = TYPE_XOVER_MOD.E_XOVER_MOD_THOMSON;                 
                    break;
                default:
                    mode = TYPE_XOVER_MOD.E_XOVER_MOD_LR;                
                    break;
            }
            // A cast between enum types keeps the underlying number, so the returned TYPE_IIR_MOD
            // has the same numeric value as the chosen crossover member.
            return (TYPE_IIR_MOD)mode;
        }

        private void numMusicLoCutFreq_ValueChanged(object sender, EventArgs e)
        {
            // The (short) conversion truncates any fraction. The slider comparison truncates the
            // same way, so a slider resting at 99.6 counts as equal to a box showing 99 and is not
            // moved.
            short val = (short)(this.numMusicLoCutFreq.Value);
            if ((short)this.mySliderMusicLoCutFreq.Value != val)
            {
                this.mySliderMusicLoCutFreq.Value = (double)val;
            }
            // This guard on the stored value decides whether to send. Whichever of this handler
            // and mySliderMusicLoCut_ValueChanged reaches it first stores and sends; the other
            // then finds the value already equal and skips, so one edit goes to the device once.
            if (arrUserData[(byte)systemData.Mode].MusicLoCutFreq != val)
            {
                // gotoUserMode is called while the record still holds the old frequency; the new
                // one is written on the next line.
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MusicLoCutFreq = val;
                // Sub-command 2 of the XOVER command sends the lo-cut mode and frequency together,
                // so a change to either one resends both.
                sendUsbComm5Para(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_XOVER, 2, arrUserData[(byte)systemData.Mode].MusicLoCutMode, arrUserData[(byte)systemData.Mode].MusicLoCutFreq);

                //update UI
                //LO CUT
                TYPE_EQ tempEq = new TYPE_EQ();
                // Point 7 of musicCurve is the music lo-cut. It is drawn with OCT 24, zero gain
                // and Q 0.5 in all three lo-cut handlers, and only the frequency and type vary.
                // The type comes from the combo's current index, not from the stored mode.
                tempEq.OCT = 24;
                tempEq.f = val;
                tempEq.g = 0.0;
                tempEq.q = 0.5;
                tempEq.type = getXoverMode(comboMusicLoCutMode.SelectedIndex);
                musicCurve.SetPointPara(7, tempEq);              
            }
        }

        private void mySliderMusicLoCut_ValueChanged(object sender, EventArgs e)
        {
            // This mirrors numMusicLoCutFreq_ValueChanged with the roles swapped: the slider is
            // the source and the numeric box is brought into line. Keep the two bodies matching
            // when either one changes.
            short val = (short)(this.mySliderMusicLoCutFreq.Value);
            if ((short)this.numMusicLoCutFreq.Value != val)
            {
                this.numMusicLoCutFreq.Value = (decimal)val;
            }
            if (arrUserData[(byte)systemData.Mode].MusicLoCutFreq != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MusicLoCutFreq = val;
                sendUsbComm5Para(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_XOVER, 2, arrUserData[(byte)systemData.Mode].MusicLoCutMode, arrUserData[(byte)systemData.Mode].MusicLoCutFreq);

                //update UI
                //LO CUT
                TYPE_EQ tempEq = new TYPE_EQ();
                tempEq.OCT = 24;
                tempEq.f = val;
                tempEq.g = 0.0;
                tempEq.q = 0.5;
                tempEq.type = getXoverMode(comboMusicLoCutMode.SelectedIndex);
                musicCurve.SetPointPara(7, tempEq);
            }
        }

        private void comboMusicLoCutMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. The byte conversion (unchecked by
            // default) then stores 255 and sends it, while getXoverMode draws the point as
            // E_XOVER_MOD_LR.
            if (arrUserData[(byte)systemData.Mode].MusicLoCutMode != comboMusicLoCutMode.SelectedIndex)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MusicLoCutMode = (byte)(this.comboMusicLoCutMode.SelectedIndex);
                sendUsbComm5Para(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_XOVER, 2, arrUserData[(byte)systemData.Mode].MusicLoCutMode, arrUserData[(byte)systemData.Mode].MusicLoCutFreq);

                //update UI
                //LO CUT
                TYPE_EQ tempEq = new TYPE_EQ();
                tempEq.OCT = 24;
                // No frequency control is read here, so the curve takes the frequency from the
                // stored record.
                tempEq.f = arrUserData[(byte)systemData.Mode].MusicLoCutFreq;
                tempEq.g = 0.0;
                tempEq.q = 0.5;
                tempEq.type = getXoverMode(comboMusicLoCutMode.SelectedIndex);
                musicCurve.SetPointPara(7, tempEq);
            }
        }

        private void numMusicHiCutFreq_ValueChanged(object sender, EventArgs e)
        {
            short val = (short)(this.numMusicHiCutFreq.Value);
            if ((short)this.mySliderMusicHiCutFreq.Value != val)
            {
                this.mySliderMusicHiCutFreq.Value = (double)val;
            }
            if (arrUserData[(byte)systemData.Mode].MusicHiCutFreq != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MusicHiCutFreq = val;
                // Sub-command 3 is the hi-cut counterpart of sub-command 2, again sending mode and
                // frequency together.
                sendUsbComm5Para(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_XOVER, 3, arrUserData[(byte)systemData.Mode].MusicHiCutMode, arrUserData[(byte)systemData.Mode].MusicHiCutFreq);
               
                //hi cut
                TYPE_EQ tempEq = new TYPE_EQ();
                // Point 8 is the music hi-cut. It is drawn with OCT 20 and Q 0.71, both different
                // from the lo-cut point, and these stay the same across the three hi-cut handlers.
                tempEq.OCT = 20;
                tempEq.f = val;
                tempEq.g = 0.0;
                tempEq.q = 0.71;
                tempEq.type = getXoverMode(comboMusicHiCutMode.SelectedIndex);
                musicCurve.SetPointPara(8, tempEq);
            }
        }

        private void mySliderMusicHiCut_ValueChanged(object sender, EventArgs e)
        {
            // This is the slider-side twin of numMusicHiCutFreq_ValueChanged; the stored-value
            // guard below keeps the pair from sending twice.
            short val = (short)(this.mySliderMusicHiCutFreq.Value);
            if ((short)this.numMusicHiCutFreq.Value != val)
            {
                this.numMusicHiCutFreq.Value = (decimal)val;
            }
            if (arrUserData[(byte)systemData.Mode].MusicHiCutFreq != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MusicHiCutFreq = val;
                sendUsbComm5Para(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_XOVER, 3, arrUserData[(byte)systemData.Mode].MusicHiCutMode, arrUserData[(byte)systemData.Mode].MusicHiCutFreq);
               
                //update UI             
                //hi cut
                TYPE_EQ tempEq = new TYPE_EQ();
                tempEq.OCT = 20;
                tempEq.f = val;
                tempEq.g = 0.0;
                tempEq.q = 0.71;
                tempEq.type = getXoverMode(comboMusicHiCutMode.SelectedIndex);
                musicCurve.SetPointPara(8, tempEq);
            }
        }

        private void comboMusicHiCutMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection behaves as in the lo-cut combo: -1 is stored as 255, and the
            // point is drawn with the default type.
            if (arrUserData[(byte)systemData.Mode].MusicHiCutMode != comboMusicHiCutMode.SelectedIndex)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MusicHiCutMode = (byte)(comboMusicHiCutMode.SelectedIndex);
                sendUsbComm5Para(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_XOVER, 3, arrUserData[(byte)systemData.Mode].MusicHiCutMode, arrUserData[(byte)systemData.Mode].MusicHiCutFreq);

                //update UI               
                //hi cut
                TYPE_EQ tempEq = new TYPE_EQ();
                tempEq.OCT = 20;
                // The frequency is read from the stored record, because this handler only changes
                // the mode.
                tempEq.f = arrUserData[(byte)systemData.Mode].MusicHiCutFreq;
                tempEq.g = 0.0;
                tempEq.q = 0.71;
                tempEq.type = getXoverMode(comboMusicHiCutMode.SelectedIndex);
                musicCurve.SetPointPara(8, tempEq);
            }
        }

        private void checkMusicEqBypass_CheckedChanged(object sender, EventArgs e)
        {
            // The curve's all-bypass display follows the box on every change, even when the stored
            // value already matches. The device is told only when MusicEqPass differs.
            musicCurve.IsAllBypass = checkMusicEqBypass.Checked;
            musicCurve.Refresh();

            int val = checkMusicEqBypass.Checked ? 1 : 0;
            if(arrUserData[(byte)systemData.Mode].MusicEqPass != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MusicEqPass = (byte)val;
                // Bypass is sent as sub-command 4 of the XOVER command with a single 0 or 1 value,
                // so it uses the four-parameter send.
                sendUsbComm4Para(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_XOVER, 4, arrUserData[(byte)systemData.Mode].MusicEqPass);
            }
        }

        private void buttonMusicEqReset_Click(object sender, EventArgs e)
        {
            // The defaults come from a new ClassUserData built from defaultUserData; the current
            // mode's record is not read.
            ClassUserData tempUser = new ClassUserData(defaultUserData);

            foreach (Control control in tabPageMusic.Controls)
            {
                if (control.GetType() == typeof(MyEQ.myEQ))
                {
                    // Frequency and Q are restored only when their boxes are ticked. Gain always
                    // returns to 0 and the type to peak, whatever the boxes say.
                    if (checkMusicResetF.Checked == true)
                    {
                        ((MyEQ.myEQ)control).EQ_Freq = (double)tempUser.MusicEQ[((MyEQ.myEQ)control).Index].F;
                    }

                    // The stored default Q is an integer scaled by Q_DIV, so dividing by Q_DIV
                    // undoes the multiplication done in musicEQ1_ValueChanged.
                    if (checkMusicResetQ.Checked == true)
                    {
                        ((MyEQ.myEQ)control).EQ_Q = (double)tempUser.MusicEQ[((MyEQ.myEQ)control).Index].Q / Q_DIV;
                    }
                    ((MyEQ.myEQ)control).EQ_Gain = (double)0;
                    ((MyEQ.myEQ)control).EqType = TYPE_IIR_MOD.E_IIR_MOD_PEAK;
                }

                // These two assignments sit inside the loop, so they run once for each child of
                // tabPageMusic, band control or not, and not at all if the tab has no children.
                // The lo-cut returns to 10 and the hi-cut to MAX_MUSIC_HI_CUT. Setting them
                // through the numeric boxes lets their handlers above sync the sliders, store and
                // send.
                this.numMusicLoCutFreq.Value = 10;
                this.numMusicHiCutFreq.Value = MAX_MUSIC_HI_CUT;
            }        
        }


        private void comboMusicInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Input selection is system-wide and kept in systemData, so there is no gotoUserMode
            // call. An empty selection (-1) is compared and sent as 255 after the byte conversion.
            if (systemData.input != (byte)comboMusicInput.SelectedIndex)
            {
                systemData.input = (byte)comboMusicInput.SelectedIndex;
                sendUsbComm4Para(MyCMD1.CMD_SYSTEM, MyCMD2.CMD_SET_INPUT_SEL, 1, systemData.input);
            }
        }

        private void checkMusicPhase_CheckedChanged(object sender, EventArgs e)
        {
             int val = checkMusicPhase.Checked ? 1 : 0;
             // The box maps to 1 when checked and 0 when not, and MusicPhase is sent under
             // sub-command 1 of CMD_MUSIC_PHASE.
             if (val != (int)arrUserData[(byte)systemData.Mode].MusicPhase)
             {
                 gotoUserMode(arrUserData[(byte)systemData.Mode]);
                 arrUserData[(byte)systemData.Mode].MusicPhase = (byte)val;
                 sendUsbComm4Para(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_PHASE, 1, arrUserData[(byte)systemData.Mode].MusicPhase);
             }
        }

        private void numMusicNoiseGate_ValueChanged(object sender, EventArgs e)
        {
            // The gate level is signed. The explicit decimal-to-sbyte conversion throws
            // OverflowException outside -128..127, so the numeric box's range has to stay inside
            // that.
            sbyte val = (sbyte)(numMusicNoiseGate.Value);
            if (this.mySliderMusicNoiseGate.Value != val)
            {
                this.mySliderMusicNoiseGate.Value = (double)val;
            }
            if (arrUserData[(byte)systemData.Mode].MusicNoiseGate != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MusicNoiseGate = val;
                // The gate level and MusicNoiseGateDly go out together, so the stored delay is
                // resent unchanged with each level change.
                sendUsbComm5Para(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_NOISEGATE, 1, arrUserData[(byte)systemData.Mode].MusicNoiseGate, arrUserData[(byte)systemData.Mode].MusicNoiseGateDly);
            }
        }

        private void mySliderMusicNoiseGate_ValueChanged(object sender, EventArgs e)
        {
            sbyte val = (sbyte)(this.mySliderMusicNoiseGate.Value);
            // The sbyte is widened to decimal for the comparison, so a box holding a fraction such
            // as -40.5 counts as different from -40 and is overwritten with -40.
            if (this.numMusicNoiseGate.Value != (decimal)val)
            {
                this.numMusicNoiseGate.Value = (decimal)val;
            }
            if (arrUserData[(byte)systemData.Mode].MusicNoiseGate != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MusicNoiseGate = val;
                sendUsbComm5Para(MyCMD1.CMD_MUSIC, MyCMD2.CMD_MUSIC_NOISEGATE, 1, arrUserData[(byte)systemData.Mode].MusicNoiseGate, arrUserData[(byte)systemData.Mode].MusicNoiseGateDly);
            }

        }

        private void mic1EQ1_ValueChanged(object sender, myEQ.MyEqEventArgs e)
        {
            if (bDisableSendComm)
            {
                return;
            }

            // This follows the same flow as musicEQ1_ValueChanged, applied to micCurve, the
            // record's MicEQ bands and CMD_MIC. The G_DIV and Q_DIV scaling here must match the
            // music handler and the Q division in buttonMicEqReset_Click.
            TYPE_EQ mEq = e.EQ;
            if (!micCurve.CheckIsMoving())
            {
                micCurve.SetPointPara(e.Index, mEq);
                micCurve.SetActiveIndex(e.Index);
            }

            //保存参数

            //系统用户数据配置，设定为USERMODE
            ClassUserData tempUserData = new ClassUserData(arrUserData[(byte)systemData.Mode]);
            PEQ tempPeq;
            // Convert rounds and range-checks here exactly as in the music band handler.
            tempPeq.F = Convert.ToUInt16(mEq.f);
            tempPeq.G = Convert.ToInt16(mEq.g * G_DIV);
            tempPeq.Q = Convert.ToUInt16(mEq.q * Q_DIV);
            tempPeq.TYPE = mEq.type;
            tempPeq.OCT = mEq.OCT;
            tempUserData.MicEQ[e.Index] = tempPeq;

            StructUserDatas tempUser = tempUserData.ConvertToStruct();
            gotoUserMode(tempUser);

            //发送数据
            sendUsbCommEq(MyCMD1.CMD_MIC, MyCMD2.CMD_MIC_EQ, 1, e.Index, tempUserData.MicEQ[e.Index]);
        }

        /// <summary>
        /// This mirrors musicCurve_EqParaChanged for the band controls that are direct children of
        /// tabPageMic.
        /// </summary>
        private void mic1Curve_EqParaChanged(object sender, MyEqualizerCurve.ParaChangedEventArgs e)
        {
            if (bDisableSendComm)
            {
                return;
            }

            foreach (Control control in tabPageMic.Controls)
            {
                if (control.GetType() == typeof(MyEQ.myEQ))
                {
                    if (((MyEQ.myEQ)control).Index == e.Index)
                    {
                        ((MyEQ.myEQ)control).EQ_Freq = e.EQ.f;
                        ((MyEQ.myEQ)control).EQ_Gain = e.EQ.g;
                        ((MyEQ.myEQ)control).EQ_Q = e.EQ.q;
                        ((MyEQ.myEQ)control).Bypass = ((e.EQ.OCT & nUsbReportCnt) == nUsbReportCnt);
                        ((MyEQ.myEQ)control).EqType = e.EQ.type;
                        ((MyEQ.myEQ)control).IsActive = true;
                        ((MyEQ.myEQ)control).Refresh();
                    }
                    else
                    {
                        ((MyEQ.myEQ)control).IsActive = false;
                    }
                }
            }

        }

        private void numMicLoCutFreq_ValueChanged(object sender, EventArgs e)
        {
            short val = (short)(this.numMicLoCutFreq.Value);
            if ((short)this.mySliderMicLoCutFreq.Value != val)
            {
                this.mySliderMicLoCutFreq.Value = (double)val;
            }
            if (arrUserData[(byte)systemData.Mode].MicLoCutFreq != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MicLoCutFreq = val;
                sendUsbComm5Para(MyCMD1.CMD_MIC, MyCMD2.CMD_MIC_XOVER, 2, arrUserData[(byte)systemData.Mode].MicLoCutMode, arrUserData[(byte)systemData.Mode].MicLoCutFreq);
               
                //MIC LO CUT
                TYPE_EQ tempEq = new TYPE_EQ();
                // Point 11 of micCurve is the mic lo-cut, drawn with the same OCT, gain and Q as
                // the music lo-cut point.
                tempEq.OCT = 24;
                tempEq.f = val;
                tempEq.g = 0.0;
                tempEq.q = 0.5;
                tempEq.type = getXoverMode(comboMicLoCutMode.SelectedIndex);
                micCurve.SetPointPara(11, tempEq);
            }
        }

        private void mySliderMicLoCut_ValueChanged(object sender, EventArgs e)
        {
            // This is the slider twin of numMicLoCutFreq_ValueChanged; the stored-value guard
            // keeps one edit from being sent twice.
            short val = (short)(mySliderMicLoCutFreq.Value);
            if ((short)this.numMicLoCutFreq.Value != val)
            {
                this.numMicLoCutFreq.Value = (decimal)val;
            }
            if (arrUserData[(byte)systemData.Mode].MicLoCutFreq != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MicLoCutFreq = val;
                sendUsbComm5Para(MyCMD1.CMD_MIC, MyCMD2.CMD_MIC_XOVER, 2, arrUserData[(byte)systemData.Mode].MicLoCutMode, arrUserData[(byte)systemData.Mode].MicLoCutFreq);

                //MIC LO CUT
                TYPE_EQ tempEq = new TYPE_EQ();
                tempEq.OCT = 24;
                tempEq.f = val;
                tempEq.g = 0.0;
                tempEq.q = 0.5;
                tempEq.type = getXoverMode(comboMicLoCutMode.SelectedIndex);
                micCurve.SetPointPara(11, tempEq);
            }
        }

        private void comboMicLoCutMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, -1 is stored as 255 here as well, and the point falls back to
            // E_XOVER_MOD_LR.
            if (arrUserData[(byte)systemData.Mode].MicLoCutMode != comboMicLoCutMode.SelectedIndex)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MicLoCutMode = (byte)(comboMicLoCutMode.SelectedIndex);
                sendUsbComm5Para(MyCMD1.CMD_MIC, MyCMD2.CMD_MIC_XOVER, 2, arrUserData[(byte)systemData.Mode].MicLoCutMode, arrUserData[(byte)systemData.Mode].MicLoCutFreq);
               
                //MIC LO CUT
                TYPE_EQ tempEq = new TYPE_EQ();
                tempEq.OCT = 24;
                tempEq.f = arrUserData[(byte)systemData.Mode].MicLoCutFreq;
                tempEq.g = 0.0;
                tempEq.q = 0.5;
                tempEq.type = getXoverMode(comboMicLoCutMode.SelectedIndex);
                micCurve.SetPointPara(11, tempEq);

            }
        }

        private void numMicHiCutFreq_ValueChanged(object sender, EventArgs e)
        {
            short val = (short)(numMicHiCutFreq.Value);
            if ((short)mySliderMicHiCutFreq.Value != val)
            {
                mySliderMicHiCutFreq.Value = (double)val;
            }
            if (arrUserData[(byte)systemData.Mode].MicHiCutFreq != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MicHiCutFreq = val;
                sendUsbComm5Para(MyCMD1.CMD_MIC, MyCMD2.CMD_MIC_XOVER, 3, arrUserData[(byte)systemData.Mode].MicHiCutMode, arrUserData[(byte)systemData.Mode].MicHiCutFreq);

                TYPE_EQ tempEq = new TYPE_EQ();
                // The mic hi-cut point is addressed through INDEX_MIC_HICUT rather than a literal,
                // and drawn with the hi-cut OCT 20 and Q 0.71.
                tempEq.OCT = 20;
                tempEq.f = val;
                tempEq.g = 0.0;
                tempEq.q = 0.71;
                tempEq.type = getXoverMode(comboMicHiCutMode.SelectedIndex);
                micCurve.SetPointPara(INDEX_MIC_HICUT, tempEq);
            }
        }

        private void mySliderMicHiCut_ValueChanged(object sender, EventArgs e)
        {
           
            // This is the slider twin of numMicHiCutFreq_ValueChanged, with the same truncation
            // and the same guard.
            short val = (short)(mySliderMicHiCutFreq.Value);
            if ((short)numMicHiCutFreq.Value != val)
            {
                numMicHiCutFreq.Value = (decimal)val;
            }
            if ((short)arrUserData[(byte)systemData.Mode].MicHiCutFreq != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MicHiCutFreq = val;
                sendUsbComm5Para (MyCMD1.CMD_MIC, MyCMD2.CMD_MIC_XOVER, 3, arrUserData[(byte)systemData.Mode].MicHiCutMode, arrUserData[(byte)systemData.Mode].MicHiCutFreq);

                TYPE_EQ tempEq = new TYPE_EQ();
                tempEq.OCT = 20;
                tempEq.f = val;
                tempEq.g = 0.0;
                tempEq.q = 0.71;
                tempEq.type = getXoverMode(comboMicHiCutMode.SelectedIndex);
                micCurve.SetPointPara(INDEX_MIC_HICUT, tempEq);
            }
        }

        private void comboMicHiCutMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (arrUserData[(byte)systemData.Mode].MicHiCutMode != comboMicHiCutMode.SelectedIndex)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MicHiCutMode = (byte)(comboMicHiCutMode.SelectedIndex);
                sendUsbComm5Para(MyCMD1.CMD_MIC, MyCMD2.CMD_MIC_XOVER, 3, arrUserData[(byte)systemData.Mode].MicHiCutMode, arrUserData[(byte)systemData.Mode].MicHiCutFreq);

                TYPE_EQ tempEq = new TYPE_EQ();
                tempEq.OCT = 20;
                // The mode changed here, so the frequency comes from the stored record.
                tempEq.f = arrUserData[(byte)systemData.Mode].MicHiCutFreq;
                tempEq.g = 0.0;
                tempEq.q = 0.71;
                tempEq.type = getXoverMode(comboMicHiCutMode.SelectedIndex);
                micCurve.SetPointPara(INDEX_MIC_HICUT, tempEq);
            }
        }

        private void checkMicEqBypass_CheckedChanged(object sender, EventArgs e)
        {
            micCurve.IsAllBypass = checkMicEqBypass.Checked;
            micCurve.Refresh();

            int val = checkMicEqBypass.Checked ? 1 : 0;
            if (arrUserData[(byte)systemData.Mode].MicEqPass != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MicEqPass = (byte)val;
                // Mic EQ bypass is sub-command 4 of CMD_MIC_XOVER, a single 0 or 1 value.
                sendUsbComm4Para(MyCMD1.CMD_MIC, MyCMD2.CMD_MIC_XOVER, 4, arrUserData[(byte)systemData.Mode].MicEqPass);
            }
        }

        private void buttonMicEqReset_Click(object sender, EventArgs e)
        {
            ClassUserData tempUser = new ClassUserData(defaultUserData);

            foreach (Control control in tabPageMic.Controls)
            {
                if (control.GetType() == typeof(MyEQ.myEQ))
                {
                    if (checkMicResetF.Checked == true)
                    {
                        ((MyEQ.myEQ)control).EQ_Freq = (double)tempUser.MicEQ[((MyEQ.myEQ)control).Index].F;
                    }

                    if (checkMicResetQ.Checked == true)
                    {
                        ((MyEQ.myEQ)control).EQ_Q = (double)tempUser.MicEQ[((MyEQ.myEQ)control).Index].Q / Q_DIV;
                    }
                    ((MyEQ.myEQ)control).EQ_Gain = (double)0;
                    ((MyEQ.myEQ)control).EqType = TYPE_IIR_MOD.E_IIR_MOD_PEAK;
                }
            }

            // Unlike the music reset, the cut frequencies are set once, after the loop. The mic
            // hi-cut uses MAX_MUSIC_HI_CUT as its reset value.
            numMicHiCutFreq.Value = MAX_MUSIC_HI_CUT;
            numMicLoCutFreq.Value = 10;
        }

        private void checkMicPhase_CheckedChanged(object sender, EventArgs e)
        {
            // This is the mic counterpart of checkMusicPhase_CheckedChanged, sent under
            // sub-command 1 of CMD_MIC_PHASE.
            int val = checkMicPhase.Checked ? 1 : 0;
            if (val != (int)arrUserData[(byte)systemData.Mode].MicPhase)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MicPhase = (byte)val;
                sendUsbComm4Para(MyCMD1.CMD_MIC, MyCMD2.CMD_MIC_PHASE, 1, arrUserData[(byte)systemData.Mode].MicPhase);
            }
        }

        private void numMicNoiseGate_ValueChanged(object sender, EventArgs e)
        {
            // This control has no slider to keep in step. The same sbyte range limit applies, and
            // MicNoiseGateDly is resent alongside the level.
            sbyte val = (sbyte)(numMicNoiseGate.Value);
            if (arrUserData[(byte)systemData.Mode].MicNoiseGate != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].MicNoiseGate = val;
                sendUsbComm5Para(MyCMD1.CMD_MIC, MyCMD2.CMD_MIC_NOISEGATE, 1, arrUserData[(byte)systemData.Mode].MicNoiseGate, arrUserData[(byte)systemData.Mode].MicNoiseGateDly);
            }
        }


        private void numEffLoCutFreq_ValueChanged(object sender, EventArgs e)
        {
            short val = (short)(this.numEffLoCutFreq.Value);
            // The slider's double is compared with the short directly. This handler sets no curve
            // point, so effCurve is redrawn only by mediaSliderEffLoCut_ValueChanged and the
            // lo-cut combo.
            if (this.mySliderEffLoCutFreq.Value != val)
            {
                this.mySliderEffLoCutFreq.Value = (double)val;
            }

            if (arrUserData[(byte)systemData.Mode].EffLoCutFreq != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].EffLoCutFreq = val;
                // Sub-command 2 of CMD_EFFOUT_XOVER carries mode and frequency together, as for
                // music and mic.
                sendUsbComm5Para(MyCMD1.CMD_EFFOUT, MyCMD2.CMD_EFFOUT_XOVER, 2, arrUserData[(byte)systemData.Mode].EffLoCutMode, arrUserData[(byte)systemData.Mode].EffLoCutFreq);
            }
        }

        private void mediaSliderEffLoCut_ValueChanged(object sender, EventArgs e)
        {
            short val = (short)(this.mySliderEffLoCutFreq.Value);
            if ((short)this.numEffLoCutFreq.Value != val)
            {
                this.numEffLoCutFreq.Value = (decimal)val;
            }

            if (arrUserData[(byte)systemData.Mode].EffLoCutFreq != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].EffLoCutFreq = val;
                sendUsbComm5Para(MyCMD1.CMD_EFFOUT, MyCMD2.CMD_EFFOUT_XOVER, 2, arrUserData[(byte)systemData.Mode].EffLoCutMode, arrUserData[(byte)systemData.Mode].EffLoCutFreq);
           }


            // This curve update sits outside the change check, so it runs on every slider event,
            // even when nothing was sent. It reads both frequency and type from the stored record
            // rather than the controls, and draws effCurve point 5 with OCT 24 and Q 0.7.
            TYPE_EQ tempEq = new TYPE_EQ();
            tempEq.OCT = 24;
            tempEq.f = arrUserData[(byte)systemData.Mode].EffLoCutFreq;
            tempEq.g = 0.0;
            tempEq.q = 0.7;
            // getXoverMode takes an int, so a stored 255 from an empty combo falls through to
            // E_XOVER_MOD_LR.
            tempEq.type = getXoverMode(arrUserData[(byte)systemData.Mode].EffLoCutMode);
            (this.effCurve).SetPointPara(5, tempEq);
        }

        private void comboEffLoCutMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is converted to byte before the comparison, so an empty selection compares
            // and stores as 255.
            byte val = (byte)(comboEffLoCutMode.SelectedIndex);
            if (arrUserData[(byte)systemData.Mode].EffLoCutMode != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].EffLoCutMode = val;
                sendUsbComm5Para(MyCMD1.CMD_EFFOUT, MyCMD2.CMD_EFFOUT_XOVER, 2, arrUserData[(byte)systemData.Mode].EffLoCutMode, arrUserData[(byte)systemData.Mode].EffLoCutFreq);

                TYPE_EQ tempEq = new TYPE_EQ();
                tempEq.OCT = 24;
                tempEq.f = arrUserData[(byte)systemData.Mode].EffLoCutFreq;
                tempEq.g = 0.0;
                tempEq.q = 0.7;
                // The mode just stored decides the drawn type, the same way the slider handler
                // does.
                tempEq.type = getXoverMode(arrUserData[(byte)systemData.Mode].EffLoCutMode);
                (this.effCurve).SetPointPara(5, tempEq);
            }
        }

        private void numEffHiCutFreq_ValueChanged(object sender, EventArgs e)
        {
            short val = (short)(this.numEffHiCutFreq.Value);
            // As with the lo-cut box, the slider is synced but no curve point is set here.
            if (this.mySliderEffHiCutFreq.Value != val)
            {
                this.mySliderEffHiCutFreq.Value = (double)val;
            }

            if (arrUserData[(byte)systemData.Mode].EffHiCutFreq != val)
            {
                gotoUserMode(arrUserData[(byte)systemData.Mode]);
                arrUserData[(byte)systemData.Mode].EffHiCutFreq = val;
                // Sub-command 3 of CMD_EFFOUT_XOVER sends the effect hi-cut mode and frequency
                // together.
                sendUsbComm5Para(MyCMD1.CMD_EFFOUT, MyCMD2.CMD_EFFOUT_XOVER, 3, arrUserData[(byte)systemData.Mode].EffHiCutMode, arrUserData[(byte)systemData.Mode].EffHiCutFreq);
            }
        }


    }


}
