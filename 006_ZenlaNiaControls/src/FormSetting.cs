/*
 * Holds a form's saved placement (name, desktop bounds and window state) and moves it to and from
 * XML as flat child elements. SaveXml writes each value as element text inside a FormSetting
 * element, and LoadXml reads the same element names back, rebuilding DesktopBounds from separate
 * X, Y, Width and Height values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ZenlaNia.Controls;

public class FormSetting
{
	public FormSetting(string fullName)
	{
		FullName = fullName;
	}

	internal FormSetting()
	{
	}

	public Rectangle DesktopBounds { get; set; }

	public string FullName { get; set; }

	public FormStartPosition OriginalStartPosition { get; set; }

	public FormWindowState WindowState { get; set; }

	internal void LoadXml(XmlReader r, Version version)
	{
		// Any of X, Y, Width or Height missing from the XML keeps these values, so an empty
		// setting loads as a 400 by 400 rectangle at (100, 100).
		var desktopBoundsX = 100;
		var desktopBoundsY = 100;
		var desktopBoundsWidth = 400;
		var desktopBoundsHeight = 400;

		// The loop runs to the reader's end rather than to a closing tag, so it consumes
		// everything left in the reader; each ReadElementContent call moves past the element it
		// reads.
		while (!r.EOF)
		{
			if (r.NodeType != XmlNodeType.Element)
			{
				r.Read();
				continue;
			}

			switch (r.Name)
			{
				case nameof(FullName):
					FullName = r.ReadElementContentAsString();
					break;
				case "X":
					desktopBoundsX = r.ReadElementContentAsInt();
					break;
				case "Y":
					desktopBoundsY = r.ReadElementContentAsInt();
					break;
				case "Width":
					desktopBoundsWidth = r.ReadElementContentAsInt();
					break;
				case "Height":
					desktopBoundsHeight = r.ReadElementContentAsInt();
					break;
				case nameof(WindowState):
					WindowState = XmlReaderUtility.ReadEnum<FormWindowState>(r);
					break;
				default:
					r.Read();
					break;
			}
		}

		DesktopBounds = new Rectangle(desktopBoundsX, desktopBoundsY, desktopBoundsWidth, desktopBoundsHeight);
	}

	internal void SaveXml(XmlWriterSafe w)
	{
		w.WriteStartElement(nameof(FormSetting));
		w.WriteElementString(nameof(FullName), FullName);
		w.WriteElementString("X", DesktopBounds.X.ToString());
		w.WriteElementString("Y", DesktopBounds.Y.ToString());
		w.WriteElementString("Width", DesktopBounds.Width.ToString());
		w.WriteElementString("Height", DesktopBounds.Height.ToString());
		w.WriteElementString(nameof(WindowState), WindowState.ToString());
		w.WriteEndElement();
	}
}
