using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Represents the paragraph attributes found in a selection in a word processor.
	/// </summary>
	public class CommonParagraphAttributes
	{
		#region Fields

		private Alignment            _alignment;
		private IndeterminateBoolean _hasPageBreakBefore;
		private IndeterminateBoolean _hasWidowOrphanControl;
		private Indentation          _indentation;
		private IndeterminateBoolean _keepTogether;
		private IndeterminateBoolean _keepWithNext;
		private Spacing              _spacing;
		#endregion


		#region Constructors

		public CommonParagraphAttributes()
		{
			_alignment             = Alignment.Indeterminate;
			_hasPageBreakBefore    = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_hasWidowOrphanControl = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_indentation           = new Indentation { IndentationType = IndentationType.Indeterminate };
			_keepTogether          = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_keepWithNext          = new IndeterminateBoolean(IndeterminateValue.Indeterminate);
			_spacing               = new Spacing(null, null, null, LineSpacingType.Indeterminate);
		}

		internal CommonParagraphAttributes(WordProcessorControl wp) : this()
		{
			int selSLine;
			int selSCol;
			int selELine;
			int selECol;

			// Without a selection only the line of the insertion point counts.
			if(!wp.TerGetSelection(out selSLine, out selSCol, out selELine, out selECol))
				selELine = selSLine;

			if(selSLine > selELine)
			{
				int temp = selELine;
				selELine = selSLine;
				selSLine = temp;
			}

			Initialize(wp, selSLine);
			for(int line = selSLine + 1;line <= selELine;line++)
				AppendValues(wp, line);
		}
		#endregion


		#region Properties

		/// <summary>
		/// Gets or sets the alignment of the paragraphs; Indeterminate if they differ.
		/// </summary>
		public Alignment Alignment
		{
			get { return _alignment; }
			set { _alignment = value; }
		}

		public IndeterminateBoolean HasPageBreakBefore
		{
			get { return _hasPageBreakBefore; }
			set { _hasPageBreakBefore = value; }
		}

		public IndeterminateBoolean HasWidowOrphanControl
		{
			get { return _hasWidowOrphanControl; }
			set { _hasWidowOrphanControl = value; }
		}

		/// <summary>
		/// Gets or sets the indentation in twips; a part is null if the paragraphs differ in it.
		/// </summary>
		public Indentation Indentation
		{
			get { return _indentation; }
			set { _indentation = value; }
		}

		public IndeterminateBoolean KeepTogether
		{
			get { return _keepTogether; }
			set { _keepTogether = value; }
		}

		public IndeterminateBoolean KeepWithNext
		{
			get { return _keepWithNext; }
			set { _keepWithNext = value; }
		}

		/// <summary>
		/// Gets or sets the spacing in twips; a part is null if the paragraphs differ in it.
		/// </summary>
		public Spacing Spacing
		{
			get { return _spacing; }
			set { _spacing = value; }
		}
		#endregion


		#region Methods

		private void AppendValues(WordProcessorControl wp, int line)
		{
			CommonParagraphAttributes attributes = new CommonParagraphAttributes();
			attributes.Initialize(wp, line);

			if(attributes._alignment != _alignment)
				_alignment = Alignment.Indeterminate;

			_hasPageBreakBefore.AppendBool(attributes._hasPageBreakBefore.BooleanValue);
			_hasWidowOrphanControl.AppendBool(attributes._hasWidowOrphanControl.BooleanValue);
			_keepTogether.AppendBool(attributes._keepTogether.BooleanValue);
			_keepWithNext.AppendBool(attributes._keepWithNext.BooleanValue);

			if(attributes._indentation.Left != _indentation.Left)
				_indentation.Left = null;
			if(attributes._indentation.Right != _indentation.Right)
				_indentation.Right = null;
			if(attributes._indentation.FirstLine != _indentation.FirstLine)
				_indentation.FirstLine = null;
			if(attributes._indentation.IndentationType != _indentation.IndentationType)
				_indentation.IndentationType = IndentationType.Indeterminate;

			if(attributes._spacing.Before != _spacing.Before)
				_spacing.Before = null;
			if(attributes._spacing.After != _spacing.After)
				_spacing.After = null;
			if(attributes._spacing.Line != _spacing.Line)
				_spacing.Line = null;
			if(attributes._spacing.LineSpacingType != _spacing.LineSpacingType)
				_spacing.LineSpacingType = LineSpacingType.Indeterminate;
		}

		/// <summary>
		/// Reads the paragraph of the line in the form the selection's setters write it: a
		/// hanging indent comes back as a positive first line with the left indent of the
		/// following lines taken off, a negative line spacing as a precise one, a positive one as
		/// a minimum, and otherwise the percentage over single spacing (0, 50 and 100 are one, one
		/// and a half and double lines).
		/// </summary>
		private void Initialize(WordProcessorControl wp, int line)
		{
			int leftIndent, rightIndent, firstIndent, tabId, styId, auxId, shading, pflags;
			int spaceBefore, spaceAfter, spaceBetween, flags, aux1Id, lineSpacing;
			System.Drawing.Color bkColor;

			wp.TerGetParaInfo4(line, false, out leftIndent, out rightIndent, out firstIndent, out tabId, out styId, out auxId, out shading, out pflags,
				out spaceBefore, out spaceAfter, out spaceBetween, out flags, out aux1Id, out bkColor, out lineSpacing);

			if((flags & (int)ParagraphInfo.Centered) != 0)
				_alignment = Alignment.Center;
			else if((flags & (int)ParagraphInfo.RightAligned) != 0)
				_alignment = Alignment.Right;
			else if((flags & (int)ParagraphInfo.Justified) != 0)
				_alignment = Alignment.Justify;
			else
				_alignment = Alignment.Left;

			_hasPageBreakBefore    = new IndeterminateBoolean((pflags & (int)ParagraphFlags.PageBreakBefore) != 0);
			_hasWidowOrphanControl = new IndeterminateBoolean((pflags & (int)ParagraphFlags.WidowOrphanControl) != 0);
			_keepTogether          = new IndeterminateBoolean((flags & (int)ParagraphFormats.KeepTogether) != 0);
			_keepWithNext          = new IndeterminateBoolean((flags & (int)ParagraphFormats.KeepWithNext) != 0);

			if(firstIndent < 0)
				_indentation = new Indentation { Left = leftIndent + firstIndent, Right = rightIndent, FirstLine = -firstIndent, IndentationType = IndentationType.Hanging };
			else
				_indentation = new Indentation { Left = leftIndent, Right = rightIndent, FirstLine = firstIndent, IndentationType = firstIndent > 0 ? IndentationType.FirstLine : IndentationType.None };

			if(spaceBetween < 0)
				_spacing = new Spacing(spaceBefore, spaceAfter, -spaceBetween, LineSpacingType.Precise);
			else if(spaceBetween > 0)
				_spacing = new Spacing(spaceBefore, spaceAfter, spaceBetween, LineSpacingType.Minimum);
			else if(lineSpacing == 0)
				_spacing = new Spacing(spaceBefore, spaceAfter, lineSpacing, LineSpacingType.One);
			else if(lineSpacing == 50)
				_spacing = new Spacing(spaceBefore, spaceAfter, lineSpacing, LineSpacingType.OneAndHalf);
			else if(lineSpacing == 100)
				_spacing = new Spacing(spaceBefore, spaceAfter, lineSpacing, LineSpacingType.Double);
			else
				_spacing = new Spacing(spaceBefore, spaceAfter, lineSpacing, LineSpacingType.Multiple);
		}
		#endregion
	}
}
