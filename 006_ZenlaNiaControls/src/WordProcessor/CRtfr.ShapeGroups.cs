/*
 * Parses an RTF shape-group block into the group-stack entry that is current when parsing starts.
 * Words are pulled with GetRtfWord until a group end drops the level below the starting level;
 * geometry goes to that entry's ShpGrp and appearance to its shape. Property names arrive with \sn
 * and are kept in cur_param, so the \sv that follows can be dispatched on them, which means each
 * \sn must come before its \sv. Control words not handled here go to ProcessRtfControl, and an
 * error code from a helper ends the parse early.
 */
using System;

namespace ZenlaNia.Controls.WordProcessor
{
    partial class CRtfr
    {
        /// <summary>
        /// Returns tc.S_OK once the block closes, 1 if GetRtfWord fails, the ReadRtfShapeParam code
        /// when it is above zero, or the ProcessRtfControl code when it is not S_OK. Every property
        /// is written to grp[current], the entry at the starting level, even when the word appears
        /// inside a nested group.
        /// </summary>
        internal int ReadRtfShpGrp(tc.ClsRtf rtf)
        {
            int i, level_in, current;
            int iret;
            int result = tc.S_OK;
            // Default border width, replaced by the converted lineWidth value when one is read.
            int bdr_width = 20;
            // Fill pattern that a later fillColor applies. It is 1 until an fFilled value of 0
            // sets it to 0. So fillColor after fFilled 0 keeps pattern 0, while fillColor before
            // it sets 1, which fFilled then resets to 0.
            int bdr_style = 1;
            tc.StrRtfGroup[] grp;
            string cur_param = "";
            string val;

            bool ok = true;
            // Last relLeft and relTop values, kept so that relRight and relBottom can compute a
            // size from them; each stays 0 if its relLeft or relTop has not been seen.
            int rel_x = 0, rel_y = 0;

            // The loop exits only when a group end brings the level below this value, so ends of
            // nested groups inside the block are skipped.
            level_in = rtf.GroupLevel;

            i = current = rtf.GroupLevel;
            grp = rtf.group;
            // Defaults set before any property is read: no line width, black line, white
            // background, and one frame flag bit set.
            grp[i].shape.LineWdth = 0;
            grp[i].shape.LineColor = System.Drawing.Color.Black;
            grp[i].shape.BackColor = System.Drawing.Color.White;
            grp[i].shape.FrmFlags |= 2097152;

            //----- read shape group properties -----
            tc.StrShpGrp rtfpgp = grp[i].ShpGrp;

            while (true)
            {
                if (!this.GetRtfWord(rtf))
                    return (1);
                // A group start needs no action, because nesting is tracked through
                // rtf.GroupLevel.
                if (rtf.GroupBegin)
                {

                }
                else if (rtf.GroupEnd)
                {
                    if (rtf.GroupLevel < level_in)
                    { //exit shape group
                        break;
                    }
                }
                else
                {
                    i = rtf.GroupLevel;
                    if (rtf.IsControlWord)
                    {
                        // Right and bottom are stored as sizes taken from the left and top already
                        // read. For example, \shpleft1000 then \shpright3000 gives width 2000, so
                        // left and top must come first.
                        if (strcmpi(rtf.CurWord, tc.TOK_shpleft) == 0)
                            grp[current].ShpGrp.left = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpright) == 0)
                            grp[current].ShpGrp.width = rtf.IntParam - grp[current].ShpGrp.left;
                        else if (strcmpi(rtf.CurWord, tc.TOK_shptop) == 0)
                            grp[current].ShpGrp.top = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpbottom) == 0)
                            grp[current].ShpGrp.height = rtf.IntParam - grp[current].ShpGrp.top;
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpbxpage) == 0)
                            grp[current].shape.FrmFlags |= 1;
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpbxcolumn) == 0)
                            grp[current].shape.FrmFlags |= 1073741824;
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpbypage) == 0)
                            grp[current].shape.FrmFlags |= 32;
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpbymargin) == 0)
                            grp[current].shape.FrmFlags |= 64;
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpbxignore) == 0)
                        {
                            // Clears the bit that \shpbxpage sets before setting its own bits.
                            tc.ResetUintFlag(ref grp[current].shape.FrmFlags, 1);
                            grp[current].shape.FrmFlags |= 1074266112;
                        }
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpbyignore) == 0)
                        {
                            // Clears the same mask that posrelv manages, which covers the
                            // \shpbypage and \shpbymargin bits, and then sets its own bit.
                            tc.ResetUintFlag(ref grp[current].shape.FrmFlags, 268435552);
                            grp[current].shape.FrmFlags |= 1048576;
                        }
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpwr) == 0)
                            grp[current].shape.WrapType = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpwrk) == 0)
                            grp[current].shape.WrapSide = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord, tc.TOK_shpz) == 0)
                            grp[current].shape.ZOrder = rtf.IntParam;
                        else if (strcmpi(rtf.CurWord, tc.TOK_ssshpalignleft) == 0)
                            grp[current].shape.align = 1024;
                        else if (strcmpi(rtf.CurWord, tc.TOK_ssshpalignright) == 0)
                            grp[current].shape.align = 2;
                        else if (strcmpi(rtf.CurWord, tc.TOK_sp) == 0)
                            cur_param = "";
                        else if (strcmpi(rtf.CurWord, tc.TOK_sn) == 0)
                            this.ReadRtfShapeParam(rtf, out cur_param);
                        else if (strcmpi(rtf.CurWord, tc.TOK_sv) == 0)
                        {
                            // cur_param is cleared by \sp and filled by \sn. When a \sv name
                            // matches none of the branches below, nothing is read here, so its
                            // value text goes through the main loop as ordinary words.
                            if (strcmpi(cur_param, tc.WPAR_groupLeft) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                // Group extents use the same pattern as the shape edges: groupLeft
                                // 0 and then groupRight 20000 give GroupWidth 20000, so groupLeft
                                // has to come before groupRight.
                                grp[current].ShpGrp.GroupLeft = ToInt(val);
                            }

                            else if (strcmpi(cur_param, tc.WPAR_groupRight) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                grp[current].ShpGrp.GroupWidth = ToInt(val) - grp[current].ShpGrp.GroupLeft;
                            }

                            else if (strcmpi(cur_param, tc.WPAR_groupTop) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                grp[current].ShpGrp.GroupTop = ToInt(val);
                            }

                            else if (strcmpi(cur_param, tc.WPAR_groupBottom) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                // Vertical counterpart of groupRight: GroupHeight is the bottom
                                // value minus the GroupTop already stored.
                                grp[current].ShpGrp.GroupHeight = ToInt(val) - grp[current].ShpGrp.GroupTop;
                            }

                            else if (strcmpi(cur_param, tc.WPAR_relLeft) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                int iv;
                                // Sets left to the group's left plus the raw relative value, with
                                // no scaling, and records rel_x. A later relRight sets left again,
                                // this time scaled.
                                grp[current].ShpGrp.left = rtfpgp.left + (rel_x = iv = ToInt(val));
                            }

                            else if (strcmpi(cur_param, tc.WPAR_relRight) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                int iv;
                                int w = (iv = ToInt(val)) - rel_x;
                                int egw, aw;
                                egw = rtfpgp.GroupWidth; aw = rtfpgp.width;
                                // Maps from group coordinates to the group's actual size, using
                                // rtfpgp as read at the start. For example, with rtfpgp.left 1000,
                                // GroupLeft 0, GroupWidth 20000 and width 4000, relLeft 5000
                                // followed by relRight 10000 gives w 5000 and passes MulDiv(5000,
                                // 4000, 20000) for both the left offset and the width.
                                grp[current].ShpGrp.left = rtfpgp.left + MulDiv(rel_x - rtfpgp.GroupLeft, aw, egw);
                                grp[current].ShpGrp.width = MulDiv(w, aw, egw);
                            }

                            else if (strcmpi(cur_param, tc.WPAR_relTop) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                int iv;
                                grp[current].ShpGrp.top = rtfpgp.top + (rel_y = iv = ToInt(val));
                            }

                            else if (strcmpi(cur_param, tc.WPAR_relBottom) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                int iv;
                                int h = (iv = ToInt(val)) - rel_y;
                                int egh, ah;
                                egh = rtfpgp.GroupHeight; ah = rtfpgp.height;
                                // Vertical counterpart of relRight: rel_y and the bottom value are
                                // mapped through GroupTop, GroupHeight and the group's height.
                                grp[current].ShpGrp.top = rtfpgp.top + MulDiv(rel_y - rtfpgp.GroupTop, ah, egh);
                                grp[current].ShpGrp.height = MulDiv(h, ah, egh);
                            }

                            else if (strcmpi(cur_param, tc.WPAR_lineWidth) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                bdr_width = ToInt(val);
                                // The raw value is passed through EmuToTwips before it is stored.
                                // Any explicit width also sets the same flag bit that fLine sets.
                                bdr_width = EmuToTwips(bdr_width);
                                grp[current].shape.LineWdth = bdr_width;
                                grp[current].shape.FrmFlags |= 1024;
                            }

                            else if (strcmpi(cur_param, tc.WPAR_fLine) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                // A true fLine sets the line flag. A false value clears nothing,
                                // so a bit already set by lineWidth stays set.
                                ok = True(ToInt(val));
                                if (ok)
                                    grp[current].shape.FrmFlags |= 1024;
                            }

                            else if (strcmpi(cur_param, tc.WPAR_lineDashing) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                int iv;
                                // Only dashing value 6 sets the dash flag. Other values leave the
                                // flags as they are.
                                if ((iv = ToInt(val)) == 6)
                                {
                                    grp[current].shape.FrmFlags |= 2048;
                                }
                            }

                            else if (strcmpi(cur_param, tc.WPAR_fillOpacity) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                int iv;
                                // A positive opacity sets fill pattern 1 and zero or a negative
                                // value sets 0. A later fillColor overwrites this with bdr_style.
                                grp[current].shape.FillPattern = (iv = ToInt(val)) > 0 ? 1 : 0;
                            }

                            else if (strcmpi(cur_param, tc.WPAR_fillColor) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                System.Drawing.Color clr;
                                clr = ToColor(ToInt(val));
                                grp[current].shape.BackColor = clr;
                                grp[current].shape.FillPattern = bdr_style;
                            }

                            else if (strcmpi(cur_param, tc.WPAR_fFilled) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                int iv;
                                if ((iv = ToInt(val)) == 0)
                                {
                                    // An unfilled shape gets a white background and pattern 0. It
                                    // also zeroes bdr_style, so a fillColor read afterwards keeps
                                    // pattern 0.
                                    grp[current].shape.BackColor = tc.CLR_WHITE;
                                    bdr_style = grp[current].shape.FillPattern=0;
                                }
                            }

                            else if (strcmpi(cur_param, tc.WPAR_lineColor) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                System.Drawing.Color clr;
                                clr = ToColor(ToInt(val));
                                grp[current].shape.LineColor = clr;
                            }

                            else if (strcmpi(cur_param, tc.WPAR_fBehindDocument) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                int iv;
                                // The bit is cleared first, so the last fBehindDocument value read
                                // decides the bit.
                                tc.ResetUintFlag(ref grp[current].shape.FrmFlags, 134217728);
                                if (True(iv = ToInt(val))) grp[current].shape.FrmFlags |= 134217728;
                            }

                            else if (strcmpi(cur_param, tc.WPAR_posrelv) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                int iv;
                                // The mask covers exactly the three bits set below. Value 0 sets
                                // the \shpbymargin bit, 1 sets the \shpbypage bit and 3 sets a
                                // third bit. Any other value leaves all three cleared.
                                tc.ResetUintFlag(ref grp[current].shape.FrmFlags, 268435552);
                                if ((iv = ToInt(val)) == 0) grp[current].shape.FrmFlags |= 64;
                                else if (iv == 1) grp[current].shape.FrmFlags |= 32;
                                else if (iv == 3) grp[current].shape.FrmFlags |= 268435456;
                            }
                            else if (strcmpi(cur_param, tc.WPAR_posrelh) == 0)
                            {
                                if ((iret = this.ReadRtfShapeParam(rtf, out val)) > 0)
                                    return (iret);
                                int iv;
                                // The mask covers exactly the three bits set below. Value 1 sets
                                // the \shpbxpage bit, 2 sets the \shpbxcolumn bit and 3 sets a
                                // third bit. Any other value leaves all three cleared.
                                tc.ResetUintFlag(ref grp[current].shape.FrmFlags, 1610612737);
                                if ((iv = ToInt(val)) == 1) grp[current].shape.FrmFlags |= 1;
                                if (iv == 2) grp[current].shape.FrmFlags |= 1073741824;
                                else if (iv == 3) grp[current].shape.FrmFlags |= 536870912;
                            }
                        }
                        else
                        {
                            // Any other control word is handled by ProcessRtfControl, and its
                            // failure code is passed straight back to the caller.
                            if ((result = this.ProcessRtfControl(rtf)) != tc.S_OK)
                                return (result);
                        }
                    }
                    else
                    { //normall char
                    }
                }
            } //while
            // Reached only through the break taken when the shape group closes.
            return (tc.S_OK);
        }
    } // class
} // namespace
