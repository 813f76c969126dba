/*
 * Extends a rich text box with keyboard, mouse, focus, paint and validation overrides that drive
 * an attached drop-down list, clickable links, an empty-text prompt and a read-only mode.
 * OnKeyDown sets the shared _keyPress flag when a key is judged to be user text input, and
 * OnTextChanged reads and clears it, so only typed changes run the list search and raise
 * OnUserInputChanged. The mouse overrides track the link under the pointer through SetActiveLink
 * and follow it on click, while the key overrides swap the cursor when Control is held over that
 * link. The prompt in _defaultText is drawn only while user painting is switched on, which OnLeave
 * and OnTextChanged toggle as the text becomes empty or filled. Errors from list searches and the
 * context menu are reported to telemetry instead of being rethrown.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Point = System.Drawing.Point;

namespace ZenlaNia.Controls
{
    public partial class TextEditor : RichTextBox, IMessageFilter, ITextEditor, IDropDownHost
    {
        #region Events

        #region Overrides

        #region OnKeyDown
        /// <summary>
        /// Classifies the pressed key into _keyPress, which OnTextChanged later consumes to tell
        /// typed edits from changes made in code, then handles link, zoom and read-only key
        /// behaviour.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // A key already handled by an earlier handler is passed to the base class unchanged,
            // so no flag or side effect is applied for it.
            if (e.Handled)
            {
                base.OnKeyDown(e);
                return;
            }

            // When the right Alt key is down the key always counts as input and the key-specific
            // switches below, including the read-only blocking, are skipped.
            if (InputSimulator.IsKeyDown(VirtualKeyCode.RMENU))
            {
                // Without this condition you cannot enter the "@" character
                // on a German keyboard, which requires pressing ALT + Q
                _keyPress = true;
            }
            else
            {
                // Decides whether the key edits text; listed keys that only move, switch modes or
                // control the system break out without touching _keyPress.
                switch (e.KeyCode)
                {
                    // Enter
                    case Keys.Return:
                        // Enter counts as input only in multiline mode, where it inserts a line
                        // break.
                        if (Multiline) _keyPress = true;
                        break;
                    // Tab
                    case Keys.Tab:
                        // Tab counts as input only when AcceptsTab lets it insert a tab instead of
                        // moving focus.
                        if (AcceptsTab) _keyPress = true;
                        break;
                    // Capital
                    case Keys.Capital:
                    case Keys.NoName:
                    // Special
                    case Keys.Play:
                    case Keys.Zoom:

                    case Keys.None:
                    case Keys.LButton:
                    case Keys.RButton:
                    case Keys.Cancel:
                    case Keys.MButton:
                    case Keys.XButton1:
                    case Keys.XButton2:
                    case Keys.ShiftKey:
                    case Keys.ControlKey:
                    case Keys.Menu:
                    case Keys.Pause:
                    case Keys.KanaMode:
                    case Keys.JunjaMode:
                    case Keys.FinalMode:
                    case Keys.HanjaMode:
                    case Keys.Escape:
                    case Keys.Prior:
                    case Keys.Next:
                    case Keys.End:
                    case Keys.Home:
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                    case Keys.Select:
                    case Keys.Print:
                    case Keys.Execute:
                    case Keys.Snapshot:
                    case Keys.Insert:
                    case Keys.Help:
                    case Keys.LWin:
                    case Keys.RWin:
                    case Keys.Apps:
                    case Keys.Sleep:
                    case Keys.F1:
                    case Keys.F2:
                    case Keys.F3:
                    case Keys.F4:
                    case Keys.F5:
                    case Keys.F6:
                    case Keys.F7:
                    case Keys.F8:
                    case Keys.F9:
                    case Keys.F10:
                    case Keys.F11:
                    case Keys.F12:
                    case Keys.F13:
                    case Keys.F14:
                    case Keys.F15:
                    case Keys.F16:
                    case Keys.F17:
                    case Keys.F18:
                    case Keys.F19:
                    case Keys.F20:
                    case Keys.F21:
                    case Keys.F22:
                    case Keys.F23:
                    case Keys.F24:

                    case Keys.NumLock:
                    case Keys.Scroll:

                    case Keys.LShiftKey:
                    case Keys.RShiftKey:
                    case Keys.LControlKey:
                    case Keys.RControlKey:
                    case Keys.LMenu:
                    case Keys.RMenu:

                    case Keys.BrowserBack:
                    case Keys.BrowserForward:
                    case Keys.BrowserRefresh:
                    case Keys.BrowserStop:
                    case Keys.BrowserSearch:
                    case Keys.BrowserFavorites:
                    case Keys.BrowserHome:

                    case Keys.VolumeMute:
                    case Keys.VolumeDown:
                    case Keys.VolumeUp:
                    case Keys.MediaNextTrack:
                    case Keys.MediaPreviousTrack:
                    case Keys.MediaStop:
                    case Keys.MediaPlayPause:
                    case Keys.LaunchMail:
                    case Keys.SelectMedia:
                    case Keys.LaunchApplication1:
                    case Keys.LaunchApplication2:
                    case Keys.Attn:
                    case Keys.Crsel:
                    case Keys.Exsel:
                    case Keys.Pa1:
                    case Keys.Shift:
                    case Keys.Control:
                    case Keys.Alt:
                        break;
                    default:
                        // Any other key counts as input when typed plain or with Shift, and also
                        // as Control+Backspace, which deletes a word; for example Control+C leaves
                        // _keyPress false, so copying is not treated as an edit.
                        if (ModifierKeys == Keys.None || ModifierKeys == Keys.Shift)
                        {
                            // Regular key
                            _keyPress = true;
                        }
                        else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.Back)
                        {
                            // CTRL + Backspace, but all other key combinations with CTRL are not a violation
                            _keyPress = true;
                        }
                        else
                        {
                            _keyPress = false;
                        }
                        break;
                }

                // Second pass for keys with extra behaviour, run regardless of how the first
                // switch classified them.
                switch (e.KeyCode)
                {
                    case Keys.ControlKey:
                    case Keys.Control:
                        // Holding Control over the active link shows the hand cursor when link
                        // tooltips are on, signalling that a click will follow the link; OnKeyUp
                        // puts the cursor back.
                        if (_showLinkTooltips && _activeLink != null && Cursor != KnownCursors.Hand)
                        {
                            Cursor = KnownCursors.Hand;
                        }
                        break;
                    case Keys.Delete:
                        // Delete in an editable control with links removes the link markup before
                        // the text changes.
                        if (_hasLinks && !ReadOnly) RemoveLinks();
                        break;
                    case Keys.F8:
                        // Alt+F8 opens the zoom view.
                        if (ModifierKeys == Keys.Alt) Zoom();
                        break;
                }

                // Disable key commands in read-only mode
                if (ReadOnly && _keyPress)
                {
                    // In read-only mode every key classified as input is marked handled, so the
                    // base rich text box does not apply it while navigation keys keep working.
                    e.Handled = true;
                }

                base.OnKeyDown(e);
            }
        }
        #endregion

        #region OnKeyPress
        /// <summary>
        /// Blocks typing in read-only mode, drops links on edit and, for the keyboard-input
        /// drop-down style, turns typed characters into a type-ahead search of the list instead of
        /// text.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.Handled)
            {
                base.OnKeyPress(e);
                return;
            }

            // Disable character input in read-only mode
            if (ReadOnly)
            {
                // Handled is set but processing continues, so the drop-down search below still
                // runs in read-only mode.
                e.Handled = true;
            }

            // Any character typed into an editable control removes existing link markup.
            if (_hasLinks && !ReadOnly) RemoveLinks();

            // OnBeforeDropDown is raised before the list is first shown in both branches, so the
            // list can be filled on demand.
            switch (this.DropDownStyle)
            {
                case DropDownStyle.OpenCloseWithKeyboardInput:
                    if (!DroppedDown) OnBeforeDropDown(EventArgs.Empty);
                    // With an empty list nothing is searched and the character falls through to
                    // the base handler as normal text.
                    if (ListBox.Items.Count == 0) break;
                    // Letters, digits, space and Backspace (character 8) drive the type-ahead
                    // buffer; other characters go to the text box.
                    if (char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == ' ' || e.KeyChar == 8)
                    {
                        // Handle rest of key press elsewhere as this needs to check this DropDown list
                        e.Handled = true;

                        // Update autocomplete string
                        if (_autoCompleteBuffer == null)
                        {
                            // Do nothing if first key is BACKSPACE
                            if (e.KeyChar == (char)8)
                            {
                                // The buffer is null before the first search key, so a leading
                                // Backspace has nothing to remove and is ignored.
                                base.OnKeyPress(e);
                                return;
                            }
                            _autoCompleteBuffer = e.KeyChar.ToString();
                        }
                        else
                        {
                            if (e.KeyChar == (char)8)
                            {
                                // The buffer can be an empty string after earlier Backspaces, and
                                // another Backspace on it is ignored.
                                if (_autoCompleteBuffer.Length == 0)
                                {
                                    base.OnKeyPress(e);
                                    return;
                                }

                                // Backspace removes the last buffered character, for example "ab"
                                // becomes "a" and the search runs again for "a"; if the buffer
                                // becomes empty, as when "a" becomes "", no search runs.
                                _autoCompleteBuffer = _autoCompleteBuffer.Substring(0, _autoCompleteBuffer.Length - 1);
                                if (_autoCompleteBuffer.Length == 0)
                                {
                                    base.OnKeyPress(e);
                                    return;
                                }
                            }
                            else
                            {
                                _autoCompleteBuffer += e.KeyChar.ToString();
                            }
                        }

                        // Update timer
                        if (_autoCompleteTimer == null)
                        {
                            // The timer is created once on the first buffered key and then reused;
                            // its tick handler is wired to autoCompleteTimer_Tick.
                            _autoCompleteTimer = new Timer();
                            _autoCompleteTimer.Tick += autoCompleteTimer_Tick;
                            _autoCompleteTimer.Interval = 1000;
                            _autoCompleteTimer.Start();
                        }
                        else
                        {
                            // Stopping and restarting resets the one-second interval, so the tick
                            // comes one second after the most recent key rather than the first.
                            _autoCompleteTimer.Stop();
                            _autoCompleteTimer.Start();
                        }

                        // Search
                        try
                        {
                            int n = -1;
                            // The style is checked again here, so the search only runs while the
                            // keyboard-input style is still active.
                            if (!string.IsNullOrEmpty(_autoCompleteBuffer) && this.DropDownStyle == DropDownStyle.OpenCloseWithKeyboardInput && ListBox.Items.Cast<object>().Any())
                            {
                                // ListBox.FindString returns the first item starting with the
                                // buffer, ignoring case, or -1 when none matches, in which case
                                // the list is left as it is.
                                n = ListBox.FindString(_autoCompleteBuffer);
                                if (n != -1)
                                {
                                    DroppedDown = true;
                                    ListBox.SelectedIndex = n;

                                    // The match is scrolled so up to two items above it stay
                                    // visible: index 5 gives TopIndex 3, while index 0 or 1 gives
                                    // 0 so TopIndex never goes negative.
                                    if (n < 2)
                                    {
                                        ListBox.TopIndex = 0;
                                    }
                                    else
                                    {
                                        ListBox.TopIndex = n - 2;
                                    }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // A failed search is only reported, so typing never raises an
                            // exception to the caller.
                            Telemetry.TrackException(ex);
                        }
                    }
                    break;
                default:
                    // For every other style a keypress only raises the pre-drop-down hook, letting
                    // the list be prepared; it does not open the list itself.
                    if (!DroppedDown) OnBeforeDropDown(EventArgs.Empty);
                    break;
            }


            base.OnKeyPress(e);
        }
        #endregion

        #region OnKeyUp
        /// <summary>
        /// Restores the normal cursor when Control is released over an active link, undoing the
        /// hand cursor set in OnKeyDown.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Handled)
            {
                base.OnKeyUp(e);
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.ControlKey:
                case Keys.Control:
                    if (_activeLink != null && _showLinkTooltips)
                    {
                        // Box selection mode uses the arrow cursor and normal selection the
                        // I-beam, matching how the control looks without a link under the pointer.
                        if (SelectionMode == SelectionMode.Box)
                        {
                            Cursor = Cursors.Arrow;
                        }
                        else
                        {
                            Cursor = Cursors.IBeam;
                        }
                    }
                    break;
            }

            base.OnKeyUp(e);
        }
        #endregion

        #region OnHandleCreated
        /// <summary>
        /// Applies a stored password character to the native window each time a handle is created,
        /// since the setting lives in the native control and is lost with its handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // A zero character means no password masking, so nothing is sent.
            if (_passwordChar != '\0')
            {
                NativeMethods.SendMessage(Handle, 0xCC, _passwordChar, 0);
            }

            base.OnHandleCreated(e);
        }
        #endregion

        #region OnLeave
        /// <summary>
        /// Resets per-focus state when focus leaves: clears the entered flag, tidies separated
        /// text, rescans links, redraws the border and brings back the empty-text prompt.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            _entered = false;

            if (ResetTextOnLeave) this.ResetText();

            switch (_dropDownStyle)
            {
                case DropDownStyle.OpenClose:
                    // In the open-close style the text is trimmed of trailing separators, spaces
                    // and commas; for example with separator ';' the text "red; blue; " becomes
                    // "red; blue". A zero separator skips the trim.
                    if (_separator != (char)0) base.Text = Text.TrimEnd(new char[] { _separator, ' ', ',' });
                    break;
            }

            if (!ReadOnly && _detectLinks)
            {
                // Links are found again only for editable controls, since edits may have changed
                // them, and the active link is cleared because the pointer is no longer tracked
                // while unfocused.
                FindLinks();
                SetActiveLink(null);
            }

            // The non-client border is invalidated so it repaints in its unfocused state.
            BorderPaint.InvalidateNC(Handle);

            // With a prompt configured, empty text and normal selection, user painting is switched
            // on so OnPaint draws the prompt.
            if (!string.IsNullOrEmpty(_defaultText) && string.IsNullOrEmpty(Text) && SelectionMode != SelectionMode.Box)
            {
                SetStyle(ControlStyles.UserPaint, true);
                Invalidate();
            }

            base.OnLeave(e);
        }
        #endregion

        #region OnMouseDown
        /// <summary>
        /// Handles left clicks by toggling the drop-down list for the list styles, or by following
        /// the active link for all other styles, then passes the event on with the current pointer
        /// position.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Drop down
            switch (e.Button)
            {
                case MouseButtons.Left:
                    switch (DropDownStyle)
                    {
                        case DropDownStyle.DropdownList:
                            // A click on an open list closes it; a click on a closed list raises
                            // the pre-drop-down hook first so the list can be filled, then opens
                            // it.
                            if (DroppedDown)
                            {
                                DroppedDown = false;
                            }
                            else
                            {
                                OnBeforeDropDown(EventArgs.Empty);

                                DroppedDown = true;
                            }
                            break;
                        case DropDownStyle.OpenCloseWithKeyboardInput:
                            if (DroppedDown)
                            {
                                DroppedDown = false;
                            }
                            else
                            {
                                OnBeforeDropDown(EventArgs.Empty);

                                // The keyboard-input style opens through DropDownAndSearch instead
                                // of setting DroppedDown directly.
                                DropDownAndSearch();
                            }
                            break;
                        default:
                            // A link is followed on a plain click when it is an e-mail or help
                            // link or link tooltips are off; with tooltips on, other link types
                            // need Control held, matching the hand cursor shown in OnKeyDown.
                            if (_activeLink != null && (_activeLink.LinkType == TextEditorLinkType.EMail || _activeLink.LinkType == TextEditorLinkType.Help || !_showLinkTooltips || ModifierKeys == Keys.Control))
                            {
                                switch (_activeLink.LinkType)
                                {
                                    case TextEditorLinkType.Function:
                                        // Function links are run by the top-level form only when
                                        // it implements ICanPerformCommand, receiving the
                                        // unescaped URI text and the link's tag; otherwise the
                                        // click does nothing.
                                        if (this.TopLevelControl is ICanPerformCommand commandPerformer)
                                            commandPerformer.PerformCommand(UriUtility.UnescapeDataString(_activeLink.Uri.ToString(UriFormatStyle.SafeUnescaped)), _activeLink.Tag);
                                        break;
                                    case TextEditorLinkType.Help:
                                    case TextEditorLinkType.Url:
                                        FollowUrl(_activeLink.Uri.OriginalString);
                                        break;
                                    case TextEditorLinkType.File:
                                        // File URIs with the scheme prefix checked here, compared
                                        // in lower case, are opened by their full URI; any other
                                        // file link is opened by its local path.
                                        if (_activeLink.Uri.AbsoluteUri.ToLower().StartsWith("m-files://show/"))
                                        {
                                            OpenFile(_activeLink.Uri.AbsoluteUri, false);
                                        }
                                        else
                                        {
                                            OpenFile(_activeLink.Uri.GetLocalPathSafe(), false);
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                    break;
            }

            // The base handler receives the pointer position read now and converted to client
            // coordinates, not the coordinates stored in the incoming event.
            var p = PointToClient(MousePosition);
            base.OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
        }
        #endregion

        #region OnMouseEnter
        /// <summary>
        /// When emulating a link label, underlines the font while the pointer is over the control.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (_emulateLinkLabel)
            {
                // _eventsSuspended is set around the font change and its previous value is
                // restored afterwards.
                bool previousSuspendValue = _eventsSuspended;
                _eventsSuspended = true;
                this.Font = UnderlineFont;
                _eventsSuspended = previousSuspendValue;
            }

            base.OnMouseEnter(e);
        }
        #endregion

        #region OnMouseLeave
        /// <summary>
        /// Undoes the link-label underline and clears the active link, since the pointer is no
        /// longer over any character.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (_emulateLinkLabel)
            {
                _eventsSuspended = true;

                this.Font = RegularFont;

                _eventsSuspended = false;
            }

            SetActiveLink(null);

            base.OnMouseLeave(e);
        }
        #endregion

        #region OnMouseMove
        /// <summary>
        /// Tracks which link is under the pointer, but only when the control has links and its
        /// top-level form holds focus.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_hasLinks && TopLevelControl != null && TopLevelControl.ContainsFocus)
            {
                var mouseLocation = new Point(e.X, e.Y);
                var charIndex = GetCharIndexFromPosition(mouseLocation);

                // The pointer is mapped to the nearest character index and the first link
                // containing it becomes active; Find returns null when no link contains it, which
                // clears the active link.
                SetActiveLink(_links.Find(link => link.Contains(charIndex)));
            }
            base.OnMouseMove(e);
        }
        #endregion

        #region OnMouseUp
        /// <summary>
        /// Shows the control's own context menu on right mouse release when context menus are
        /// allowed.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    if (_allowContextMenu)
                    {
                        // The menu is built on first use only and reused afterwards.
                        if (!_isContextMenuInitialized)
                        {
                            InitializeContextMenu();
                        }

                        // The colour scheme is copied on every show so the menu follows scheme
                        // changes made after it was built.
                        _contextMenuToolbarsManager.ColorScheme = ColorScheme;

                        try
                        {
                            _contextMenuToolbarsManager.ShowPopup("TextEditorContextMenu", TopLevelControl);
                        }
                        catch (Exception ex)
                        {
                            // A failure to show the popup is only reported, so the right click
                            // never throws.
                            Telemetry.TrackException(ex);
                        }

                    }
                    break;
            }

            base.OnMouseUp(e);
        }
        #endregion

        #region OnPaint
        /// <summary>
        /// Draws the prompt in grey italic at the top-left, shifted slightly up and left to line up
        /// with where typed text would start, before the base paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawString(_defaultText, Environment.DefaultFontItalic, KnownBrushes.FontGray, new Point(ClientRectangle.X - 2, ClientRectangle.Y - 1));
            base.OnPaint(e);
        }
        #endregion

        #region OnParentBackColorChanged
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            // With ambient back colour on, the control follows each change of its parent's
            // background.
            if (_ambientBackColor) BackColor = Parent.BackColor;

            base.OnParentBackColorChanged(e);
        }
        #endregion

        #region OnParentChanged
        protected override void OnParentChanged(EventArgs e)
        {
            // On a new parent the colour is taken over at once; a null parent after removal is
            // skipped.
            if (Parent != null && _ambientBackColor)
            {
                BackColor = Parent.BackColor;
            }

            base.OnParentChanged(e);
        }
        #endregion

        #region OnResize
        /// <summary>
        /// Invalidates the non-client area after resizing so custom borders, drop-down buttons and
        /// icons repaint at the new size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The border can only be invalidated through a native handle, so resizes before handle
            // creation are ignored.
            if (!IsHandleCreated) return;

            switch (_dropDownStyle)
            {
                case DropDownStyle.Dropdown:
                case DropDownStyle.OpenCloseWithKeyboardInput:
                case DropDownStyle.DropdownList:
                case DropDownStyle.DropdownListWithKeyboardInput:
                    // Every drop-down style draws in the non-client area and always needs a
                    // repaint.
                    BorderPaint.InvalidateNC(Handle);
                    return;
            }

            // Other styles repaint only when a default or ambient border or a left icon is drawn.
            if (_borderStyle == ZenlaNia.Controls.BorderStyle.Default || _borderStyle == ZenlaNia.Controls.BorderStyle.Ambient || _showLeftIcon)
            {
                BorderPaint.InvalidateNC(Handle);
            }
        }

        #endregion

        #region OnTextChanged
        /// <summary>
        /// Runs the drop-down search only for text changes caused by typing, then keeps the
        /// empty-text prompt in step with the text.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            // The flag is cleared first, so each typed key triggers at most one search and one
            // UserInputChanged, and changes made in code skip this block.
            if (_keyPress)
            {
                _keyPress = false;

                int index = -1;

                switch (_dropDownStyle)
                {
                    case DropDownStyle.DropdownListWithKeyboardInput:
                        try
                        {
                            // Clearing the text deselects and closes the list, but only if the
                            // list form already exists.
                            if (string.IsNullOrEmpty(Text))
                            {
                                if (_dropDownListForm != null)
                                {
                                    ListBox.SelectedIndex = -1;
                                    DroppedDown = false;
                                }
                            }
                            else
                            {
                                if (!DroppedDown) OnBeforeDropDown(EventArgs.Empty);

                                InitializeDropDownForm();

                                // With trimming on, leading and trailing spaces and case are
                                // ignored on both sides: text " ab" matches item "  Abc", since
                                // "abc" starts with "ab". The first matching item wins.
                                if (_trimSpacesOnListBoxSearch)
                                {
                                    try
                                    {
                                        var searchText = Text.Trim().ToLower();
                                        foreach (var item in ListBox.Items)
                                        {
                                            if (item.ToString().Trim().ToLower().StartsWith(searchText))
                                            {
                                                index = ListBox.Items.IndexOf(item);
                                                break;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Telemetry.TrackException(new SasExceptionTelemetry()
                                        {
                                            Exception = ex,
                                            SeverityLevel = SeverityLevel.Error,
                                            Message = $"{nameof(TextEditor)} > {nameof(OnTextChanged)}",
                                            Properties =
                                            {
                                                {nameof(DropDownStyle),StringUtility.ToStringSafe(_dropDownStyle) },
                                                {nameof(_trimSpacesOnListBoxSearch), StringUtility.ToStringSafe(_trimSpacesOnListBoxSearch)},
                                                {"searchText", StringUtility.ToStringSafe(Text) },
                                                {nameof(ListBox), StringUtility.ToStringSafe(ListBox) }
                                            }
                                        });
                                    }
                                }
                                else
                                {
                                    // Without trimming, ListBox.FindString does a case-insensitive
                                    // prefix match from the first item.
                                    index = ListBox.FindString(Text);
                                }

                                // No match deselects and closes the list, so the typed text stays
                                // free-form.
                                if (index == -1)
                                {
                                    ListBox.SelectedIndex = -1;

                                    DroppedDown = false;
                                }
                                else
                                {
                                    DroppedDown = true;
                                    ListBox.SelectedIndex = index;

                                    // As in the key-press search, the match is shown with up to
                                    // two items above it: index 7 gives TopIndex 5, indices 0 and
                                    // 1 give 0.
                                    if (index < 2)
                                    {
                                        ListBox.TopIndex = 0;
                                    }
                                    else
                                    {
                                        ListBox.TopIndex = index - 2;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The report includes the style, trim flag, current text and list, so
                            // a failed search can be reproduced.
                            Telemetry.TrackException(new SasExceptionTelemetry()
                            {
                                Exception = ex,
                                SeverityLevel = SeverityLevel.Error,
                                Message = $"{nameof(TextEditor)} > {nameof(OnTextChanged)}",
                                Properties =
                                {
                                    {nameof(DropDownStyle),StringUtility.ToStringSafe(_dropDownStyle) },
                                    {nameof(_trimSpacesOnListBoxSearch), StringUtility.ToStringSafe(_trimSpacesOnListBoxSearch)},
                                    {"searchText", StringUtility.ToStringSafe(Text) },
                                    {nameof(ListBox), StringUtility.ToStringSafe(ListBox) }
                                }
                            });
                        }
                        break;
                    case DropDownStyle.OpenClose:
                        try
                        {
                            // The list closes when the text is empty or, after trimming, ends with
                            // the separator while the caret is past the last separator; for
                            // example "red; " with separator ';' and the caret at 5 closes it,
                            // because 5 is greater than 3.
                            if (TextLength == 0 || (Text.Trim().EndsWith(_separator.ToString(), StringComparison.Ordinal) && SelectionStart > Text.LastIndexOf(_separator)))
                            {
                                if (ListBox != null) ListBox.SelectedIndex = -1;
                                DroppedDown = false;
                            }
                            else
                            {
                                if (!DroppedDown) OnBeforeDropDown(EventArgs.Empty);

                                // The search term is read from _searchString after
                                // CalculateIndices runs, and an empty term closes the list.
                                CalculateIndices();

                                if (_searchString.Length == 0)
                                {
                                    ListBox.SelectedIndex = -1;
                                    DroppedDown = false;
                                }
                                else
                                {
                                    InitializeDropDownForm();

                                    // The first item starting with the term is selected and
                                    // scrolled to two rows below the top, as in the other styles.
                                    index = ListBox.FindString(_searchString);

                                    if (index == -1)
                                    {
                                        ListBox.SelectedIndex = -1;
                                        DroppedDown = false;
                                    }
                                    else
                                    {
                                        DroppedDown = true;
                                        ListBox.SelectedIndex = index;
                                        if (index < 2) ListBox.TopIndex = 0;
                                        else ListBox.TopIndex = index - 2;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Telemetry.TrackException(new SasExceptionTelemetry()
                            {
                                Exception = ex,
                                SeverityLevel = SeverityLevel.Error,
                                Message = $"{nameof(TextEditor)} > {nameof(OnTextChanged)}",
                                Properties =
                                {
                                    {nameof(DropDownStyle),StringUtility.ToStringSafe(_dropDownStyle) },
                                    {nameof(_trimSpacesOnListBoxSearch), StringUtility.ToStringSafe(_trimSpacesOnListBoxSearch)},
                                    {"searchText", StringUtility.ToStringSafe(Text) },
                                    {nameof(ListBox), StringUtility.ToStringSafe(ListBox) }
                                }
                            });
                        }
                        break;
                }

                // Raised only for typed changes, after any list update, so handlers see the list
                // already in step with the text.
                OnUserInputChanged(EventArgs.Empty);
            }

            // The prompt check runs after the base handler and for every change, typed or not.
            base.OnTextChanged(e);

            if (!string.IsNullOrEmpty(_defaultText))
            {
                if (string.IsNullOrEmpty(Text))
                {
                    // Switching to user painting while the text is empty draws the prompt; it is
                    // skipped while the list is open.
                    if (!GetStyle(ControlStyles.UserPaint))
                    {
                        if (!DroppedDown)
                        {
                            SetStyle(ControlStyles.UserPaint, true);
                            Invalidate();
                        }
                    }
                }
                else
                {
                    // Once text exists user painting is switched off so the native control draws
                    // the text, and the control is invalidated to remove the prompt.
                    if (GetStyle(ControlStyles.UserPaint))
                    {
                        SetStyle(ControlStyles.UserPaint, false);
                        Invalidate();
                    }
                }
            }
        }
        #endregion

        #region OnValidating
        /// <summary>
        /// Validates only when the control has not yet passed validation or its RTF differs from
        /// the snapshot taken at the last pass; an unchanged, already valid control skips the base
        /// handler, so Validating subscribers are not raised again.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (!_validated || Rtf != _rtfOnEnter)
            {
                base.OnValidating(e);

                // The list is closed whenever validation runs, whatever its result.
                if (DroppedDown) DroppedDown = false;

                // A cancelled validation leaves _validated false, so the next focus change
                // validates again; a pass stores the current RTF as the new snapshot.
                _validated = !e.Cancel;
                if (_validated) _rtfOnEnter = Rtf;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
