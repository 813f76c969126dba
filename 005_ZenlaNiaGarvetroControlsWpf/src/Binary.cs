/*
 * Exposes six WPF cursors. Each is converted from a KnownCursors value by
 * GraphicFrameworkConverter.ToWpfCursor the first time its property is read, then kept in a static
 * field. Later reads return that same Cursor object without converting again. The fields start
 * null, and every getter treats null as the marker for not yet built.
 */
using System.Windows.Input;
using ZenlaNia.Drawing;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    internal static class Binary
    {
        /// <summary>
        /// Backing caches for the properties below; each stays null until its own getter first
        /// runs.
        /// </summary>
        static System.Windows.Input.Cursor _highlightYellow;
        static System.Windows.Input.Cursor _highlightRed;
        static System.Windows.Input.Cursor _pan;
        static System.Windows.Input.Cursor _panMoving;
        static System.Windows.Input.Cursor _textSelectionPlus;
        static System.Windows.Input.Cursor _textSelectionMinus;

        public static Cursor HighlightYellow
        {
            get
            {
                // Only a null field triggers conversion, so if ToWpfCursor ever returned null the
                // next read would try the conversion again.
                if (_highlightYellow == null)
                {
                    _highlightYellow = GraphicFrameworkConverter.ToWpfCursor(KnownCursors.HighlightYellow);
                }
                return _highlightYellow;
            }
        }

        public static Cursor HighlightRed
        {
            get
            {
                if (_highlightRed == null)
                {
                    _highlightRed = GraphicFrameworkConverter.ToWpfCursor(KnownCursors.HighlightRed);
                }
                return _highlightRed;
            }
        }

        public static Cursor Pan
        {
            get
            {
                if (_pan == null)
                {
                    _pan = GraphicFrameworkConverter.ToWpfCursor(KnownCursors.Pan);
                }
                return _pan;
            }
        }

        public static Cursor PanMoving
        {
            get
            {
                if (_panMoving == null)
                {
                    _panMoving = GraphicFrameworkConverter.ToWpfCursor(KnownCursors.PanMoving);
                }
                return _panMoving;
            }
        }

        /// <summary>
        /// TextSelectionPlus and TextSelectionMinus read KnownCursors.SelectionPlus and
        /// SelectionMinus, whose names lack the Text prefix.
        /// </summary>
        public static Cursor TextSelectionPlus
        {
            get
            {
                if (_textSelectionPlus == null)
                {
                    _textSelectionPlus = GraphicFrameworkConverter.ToWpfCursor(KnownCursors.SelectionPlus);
                }
                return _textSelectionPlus;
            }
        }

        public static Cursor TextSelectionMinus
        {
            get
            {
                if (_textSelectionMinus == null)
                {
                    _textSelectionMinus = GraphicFrameworkConverter.ToWpfCursor(KnownCursors.SelectionMinus);
                }
                return _textSelectionMinus;
            }
        }
    }
}
