/*
 * Wraps one Writer style object and exposes its display name, font name and font height. Each
 * value is read once from the style's properties and then cached in a field. Setters write the
 * property first and then update the cache, so later reads skip the object. Reset asks the style
 * to restore all its properties to their defaults but does not clear the cached fields.
 */
using System;

namespace ZenlaNia.WordProcessing.OpenOffice
{
    //http://api.libreoffice.org/
    internal class WriterStyle : WriterBaseObject
    {
        #region Fields

        private string _name;
        private string _fontName;
        private float _fontHeight;

        #endregion

        #region Constructors

        internal WriterStyle(object comObject) : base(comObject)
        {

        }

        internal WriterStyle() : base(null)
        {

        }
        #endregion

        #region Properties

        internal string Name
        {
            get
            {
                if (_name != null)
                {
                    return _name;
                }
                _name = GetProperty("DisplayName").ToString();
                return _name;
            }
            set
            {
                SetProperty("DisplayName", value);
                _name = value;
            }
        }

        internal string FontName
        {
            get
            {
                if (_fontName != null)
                {
                    return _fontName;
                }
                _fontName = GetProperty("CharFontName").ToString();
                return _fontName;
            }
            set
            {
                SetProperty("CharFontName", value);
                _fontName = value;
            }
        }

        internal float FontHeight
        {
            get
            {
                // Zero doubles as the not-yet-read marker, so a style whose height really is 0 is
                // read again on every access.
                if (_fontHeight != 0)
                {
                    return _fontHeight;
                }
                var value = GetProperty("CharHeight");
                // A null property falls back to the default RTF font height; otherwise the value
                // goes through its string form, which is parsed with the current culture.
                _fontHeight = value == null ? Environment.DefaultFontForRtf.Height :  System.Convert.ToSingle(value.ToString());
                return _fontHeight;
            }
            set
            {
                SetProperty("CharHeight", (float) value);
                _fontHeight = value;
            }
        }

        #endregion

        #region Methods

        internal void Reset()
        {
            Invoke("setAllPropertiesToDefault");
        }

        #endregion
    }
}
