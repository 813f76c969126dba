/*
 * Reads the list, relationship, theme and settings parts of a WordprocessingML package into the
 * editor's list tables and the shared rtf parse state. Each Do* handler is called for every
 * element start and end. Container elements push a copy of the current entry of the rtf.group
 * stack on begin and pop it on end, and bit flags on that entry route nested elements to the right
 * handler. Lists are built in rtf.RtfList, rtf.RtfListOr and rtf.pListLevel and are copied into
 * e.list and e.ListOr only when their closing tag arrives. GetXmlFileData pulls package parts out
 * of the zip container, and SkipXmlNode and IgnoreXmlNode track skipped subtrees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace ZenlaNia.Controls.WordProcessor
{
	partial class CXml : COp
	{

// Lists ----------------------
internal bool DoXmlListTable(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
{
	// Dispatches the children of w:lists. A group carrying flag 16384 belongs to a w:abstractNum
	// and one carrying 32768 to a w:num, so while either is open every element goes to
	// DoXmlListDef or DoXmlListOr, which also handle their owner's closing tag.
	tc.StrRtfGroup [] g = rtf.group;
	int i = rtf.GroupLevel;
	string attrib;

	// The closing w:lists pops one group; CheckXmlGroupEnd unwinds further only if the now current
	// group still carries flag 8192, meaning an inner group was left open.
	if(!begin && XmlCmp(ele, EleLen, "w:lists"))
	{
		if(rtf.GroupLevel>0)rtf.GroupLevel--;
		CheckXmlGroupEnd(rtf, 8192, 0, "lists");
		return true;
	} 
	else if(True(g[i].XmgFlags&16384))return DoXmlListDef(rtf, begin, ele, EleLen);
	else if(True(g[i].XmgFlags&32768))return DoXmlListOr(rtf, begin, ele, EleLen);
	else
	{
		if(XmlCmp(ele, EleLen, "w:abstractNum"))
		{
			if(begin)
			{
				// When the group stack is full no group is pushed, and the owner flag is set on
				// the current group instead.
				if(rtf.GroupLevel+1<MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel-1].Copy();
					i = rtf.GroupLevel;
				}
				tc.StrList t = new tc.StrList().init();
				t.InUse=true;
				// Each w:lvl increments this, so the first level lands at index 0.
				rtf.CurListLevel = -1; // not yet inside lvl
				if(XmlAttrib(rtf,"abstractNumId",out attrib))t.id=ToInt(attrib);
				// The list is built up in rtf.RtfList and is stored into e.list only when
				// w:abstractNum closes.
				rtf.RtfList = t.Copy();
				g[i].XmgFlags |= 16384;
			}
			else
			{
				if(rtf.GroupLevel>0)rtf.GroupLevel--;
			}
		} 
		else if(XmlCmp(ele, EleLen, "w:num"))
		{
			if(begin)
			{
				if(rtf.GroupLevel+1<MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel-1].Copy();
					i = rtf.GroupLevel;
				}
				tc.StrListOr t = new tc.StrListOr().init();
				t.InUse=true;
				rtf.CurListLevel = -1; // not yet inside lvl
				// numId is kept in RtfLs so the closing handler can map the document's number to
				// its table slot through SetXlateLs.
				if(XmlAttrib(rtf,"numId",out attrib))t.RtfLs=ToInt(attrib);
				rtf.RtfListOr = t.Copy();
				g[i].XmgFlags |= 32768;
			}
			else
			{
				if(rtf.GroupLevel>0)rtf.GroupLevel--;
			}
		}
		return true;
	}
}

internal bool DoXmlListDef(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
{
	// Works on a copy of rtf.RtfList that is written back at the end, so each element here updates
	// the list under construction. The closing w:abstractNum returns before that write-back and
	// stores the list in a free e.list slot instead.
	tc.StrRtfGroup [] g = (tc.StrRtfGroup [])rtf.group;
	int i = rtf.GroupLevel;
	tc.StrList list = rtf.RtfList.Copy();
	int t;
	string str;

	if(!begin && XmlCmp(ele, EleLen, "w:abstractNum"))
	{
		if(list.name==null)
		{
			list.name="";
		}
		// Without a free slot the whole list is dropped and false is returned.
		if((t=GetListSlot())< 0) return false;
		e.list[t] = list.Copy();
		if(rtf.GroupLevel>0)rtf.GroupLevel--;
		CheckXmlGroupEnd(rtf, 16384, 0, "abstractNum");
		return true;
	}
	else if(True(g[i].XmgFlags&65536))return DoXmlListLevel(rtf,begin,ele,EleLen);
	else
	{
		if(XmlCmp(ele, EleLen, "w:name"))
		{
			if(begin && XmlAttrib(rtf,"val",out str))
			{
				list.name=str;
			}
		}
		else if(XmlCmp(ele, EleLen, "w:multiLevelType"))
		{
			if(begin && XmlAttrib(rtf,"val",out str))
			{
				// Any value other than SingleLevel gives nine levels; the array gets one spare
				// entry beyond LevelCount, each element initialised.
				if(strcmpi(str, "SingleLevel") == 0)
					list.LevelCount=1;
				else
					list.LevelCount=9;
			
				list.level = new tc.StrListLevel[list.LevelCount+1].Select(x => new tc.StrListLevel().init()).ToArray();
			}
		}
		else if(XmlCmp(ele, EleLen, "w:nsid"))
		{
			if(begin && XmlAttrib(rtf,"val",out str))
			{
				list.TmplId=HexToDec(str);
			}
		}
		else if(XmlCmp(ele, EleLen, "w:lvl"))
		{
			if(begin)
			{
				if(rtf.GroupLevel+1<MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel-1].Copy();
					i = rtf.GroupLevel;
				}
				if(list.LevelCount==0)
				{
					// wenn w:lvl vor w:multiLevelType
					list.LevelCount=1;
					list.level = new tc.StrListLevel[list.LevelCount+1];
				}
				// Example: a list declared SingleLevel that holds two w:lvl elements. At the
				// second one CurListLevel is 0, so 0+1>0, and the list is widened to nine levels
				// with a ten-entry array.
				if(list.LevelCount==1 && rtf.CurListLevel+1>0)
				{
					// real multilevel, but not well defined
					list.LevelCount=9;
					list.level=ReAlloc(list.level, 10); // +1
				}
				// Levels beyond LevelCount get flag 2048, which makes DoXmlListLevel accept and
				// drop everything inside them.
				if(rtf.CurListLevel+1<list.LevelCount)
				{
					rtf.CurListLevel++;
					list.level[rtf.CurListLevel] = new tc.StrListLevel().init();
					rtf.pListLevel=list.level[rtf.CurListLevel].Copy();
				}
				else
					g[i].XmgFlags |= 2048; // ignore
				// Flag 65536 routes the level's children and its closing tag to DoXmlListLevel.
				g[i].XmgFlags |= 65536;
			}
			else
			{
				list.level[rtf.CurListLevel]=rtf.pListLevel.Copy();
				if(rtf.GroupLevel>0)rtf.GroupLevel--;
			}
		}
		rtf.RtfList = list.Copy();
		return true;
	}
}

/// <summary>
/// Builds one numbering instance in a copy of rtf.RtfListOr that is written back at the end. The
/// closing w:num stores it in e.ListOr and records the mapping from numId to slot.
/// </summary>
internal bool DoXmlListOr(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
{
	tc.StrRtfGroup [] g = rtf.group;
	int i = rtf.GroupLevel;
	tc.StrListOr list = rtf.RtfListOr.Copy();
	int t;
	string attrib;

	if(!begin && XmlCmp(ele, EleLen, "w:num"))
	{
		// When e.RtfInput is below 2, t starts at TotalListOr, so a new slot is always taken.
		// Otherwise an in-use entry with RtfLs of zero or less and the same content is freed and
		// its index reused, so identical anonymous lists are not stored twice.
		if(e.RtfInput<2)
			t = e.TotalListOr;
		else
			for(t=0;t<e.TotalListOr;t++)
			{
				if(!e.ListOr[t].InUse)continue;
				if(e.ListOr[t].RtfLs <= 0)
				{
					if(IsSameListOr(e.ListOr[t], list))
					{
						FreeListOr(t); // same content numlist
						break;
					}
				}
			}
		
		// t equals TotalListOr only when no entry was reused.
		if(t==e.TotalListOr)
		{
			if((t=GetListOrSlot())<0) return false;
		}
		e.ListOr[t] = list.Copy();
		SetXlateLs(rtf, list.RtfLs, t);
		if(rtf.GroupLevel>0)rtf.GroupLevel--;
		CheckXmlGroupEnd(rtf, 32768, 0, "num");
		return true;
	}
	else if(True(g[i].XmgFlags&65536))return DoXmlListLevel(rtf,begin,ele,EleLen);
	else
	{


		// Looks up the abstract list by id starting at index 1, so entry 0 is never matched. An
		// unknown id falls back to the last slot, TotalLists-1.
		if(XmlCmp(ele, EleLen, "w:abstractNumId"))
		{
			if(begin && XmlAttrib(rtf,"val",out attrib))
			{
				int ndx = ToInt(attrib);
				for(t=1;t<e.TotalLists;t++)
				{
					if(e.list[t].InUse && e.list[t].id==ndx)
					{
						break;
					}
				}
				if(t==e.TotalLists) t = e.TotalLists-1; // Default
				list.ListIdx=t;
			}
		}
		else if(XmlCmp(ele, EleLen, "w:lvl"))
		{
			if(begin)
			{
				if(rtf.GroupLevel+1<MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel-1].Copy();
					i = rtf.GroupLevel;
					// Flag 16 is set on the level held in rtf.pListLevel before the level's own
					// elements are read.
					rtf.pListLevel.flags|=16;
					// A w:lvl inside an override inherits flag 131072 from the copied
					// w:lvlOverride group, and that turns on 65536 so the level's children go to
					// DoXmlListLevel.
					if(True(g[i].XmgFlags&131072))g[i].XmgFlags |= 65536;
				}
			}
			else
			{
				if(rtf.GroupLevel>0)rtf.GroupLevel--;
			}

		}
		else if(XmlCmp(ele, EleLen, "w:lvlOverride"))
		{
			if(begin)
			{
				if(rtf.GroupLevel+1<MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel-1].Copy();
					i = rtf.GroupLevel;
				}
				// Each w:lvlOverride adds one level, up to nine, with one spare array entry.
				// Overrides fill levels in the order they appear: the first goes to index 0, the
				// second to index 1.
				if(list.LevelCount<9) // max 9 levels, [0] startat only
				{
					list.LevelCount++;
					if(list.level==null)
						list.level = new tc.StrListLevel[list.LevelCount + 1];
					else
						list.level=ReAlloc(list.level, list.LevelCount+1); // override +1
				}
				if(rtf.CurListLevel+1<list.LevelCount)
				{
					rtf.CurListLevel++;
					int j = rtf.CurListLevel;
					int k = 0;
					// k is the number of levels the referenced abstract list really has. An
					// out-of-range ListIdx or a missing level array gives 0, so the override
					// starts from an empty level rather than a copy.
					if(list.ListIdx>=0 && list.ListIdx<e.TotalLists && e.list[list.ListIdx].level!=null)
						k = Math.Min(e.list[list.ListIdx].LevelCount, e.list[list.ListIdx].level.Length);
					if(j<k)
					{
						list.level[j]=e.list[list.ListIdx].level[j].Copy(); // copy existing abstractNum levels to the override def
					}
					rtf.pListLevel = list.level[j].Copy();
					// Flag 131072 marks the override group so that a nested w:lvl can recognise
					// it.
					g[i].XmgFlags |= 131072;
				}
				else
					g[i].XmgFlags |= 2048; // ignore
			}
			else
			{
				// On close, the level edited in rtf.pListLevel is written back to the override at
				// the current index.
				int  ndx = rtf.CurListLevel;
				list.level[ndx]=rtf.pListLevel.Copy();
				if(rtf.GroupLevel>0)rtf.GroupLevel--;
			}
		}
		rtf.RtfListOr = list.Copy();
		return true;
	}
}

internal bool DoXmlListLevel(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
{
	// Handles the elements inside one w:lvl, editing a copy of rtf.pListLevel that is written back
	// after each element. The closing w:lvl copies the finished level into the abstract list or
	// the override, depending on which owner flag (16384 or 32768) the group carries.
	tc.StrRtfGroup [] g = rtf.group;
	int i = rtf.GroupLevel;

	if(!begin && XmlCmp(ele, EleLen, "w:lvl"))
	{
		// w:pPr pushes no group, so paragraph properties read inside the level land on this same
		// group. Its indents are taken over when ParaMask bit 8192 was set.
		if(True(g[i].ParaMask&8192)) // the level's w:pPr/w:ind
		{
			rtf.pListLevel.LeftIndent = g[i].LeftIndent;
			rtf.pListLevel.FirstIndent = g[i].FirstIndent;
		}
		if(True(g[i].XmgFlags&16384))rtf.RtfList.level[rtf.CurListLevel] = rtf.pListLevel.Copy();
		else if(True(g[i].XmgFlags&32768))rtf.RtfListOr.level[rtf.CurListLevel] = rtf.pListLevel.Copy();
		if(rtf.GroupLevel>0)rtf.GroupLevel--;
		CheckXmlGroupEnd(rtf, 65536, 0, "lvl");
		return true;
	}
	else if(True(g[i].XmgFlags&2048))
		return true;
	else if(True(g[i].XmgFlags&4))return DoXmlCharFmt(rtf, begin, ele, EleLen);
	else if(True(g[i].XmgFlags&8))return DoXmlParaFmt(rtf, begin, ele, EleLen);
	else
	{
		tc.StrListLevel level = rtf.pListLevel.Copy();
		string str;

		if(XmlCmp(ele, EleLen, "w:rPr"))
		{
			if(begin)
			{
				if(rtf.GroupLevel+1<MAX_RTF_GROUPS)
				{
					rtf.GroupLevel++;
					rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel-1].Copy();
					i = rtf.GroupLevel;
				}
				// Run properties get their own group with reset run properties, so formatting read
				// for the number stays inside that group.
				InitXmlRunProps(rtf);
				g[i].XmgFlags |= 4;
			}
		}
		else if(XmlCmp(ele, EleLen, "w:pPr"))
		{
			if(begin) g[i].XmgFlags |= 8;
		}
		else if(XmlCmp(ele, EleLen, "w:start"))
		{
			if(begin && XmlAttrib(rtf,"val",out str))level.start = ToInt(str);
		}
		else if(XmlCmp(ele, EleLen, "w:numFmt"))
		{
			if(begin && XmlAttrib(rtf,"val",out str))
			{
				// Format names are matched ignoring case. Unknown names fall back to 0, the same
				// code as decimal, and several Japanese or Chinese variants share one code.
				if(strcmpi(str, "bullet") == 0) level.NumType = (byte)23;
				else if(strcmpi(str, "decimal") == 0) level.NumType = (byte)0;
				else if(strcmpi(str, "upperRoman") == 0) level.NumType = (byte)1;
				else if(strcmpi(str, "lowerRoman") == 0) level.NumType = (byte)2;
				else if(strcmpi(str, "upperLetter") == 0) level.NumType = (byte)3;
				else if(strcmpi(str, "lowerLetter") == 0) level.NumType = (byte)4;
				else if(strcmpi(str, "ordinal") == 0) level.NumType = (byte)5;
				else if(strcmpi(str, "cardinal") == 0) level.NumType = (byte)6;
				else if(strcmpi(str, "cardinalText") == 0) level.NumType = (byte)7;
				else if(strcmpi(str, "japaneseLegal") == 0) level.NumType = (byte)16;
				else if(strcmpi(str, "japaneseCounting") == 0) level.NumType = (byte)16;
				else if(strcmpi(str, "japaneseDigitalTenThousand") == 0) level.NumType = (byte)16;
				else if(strcmpi(str, "chineseCounting") == 0) level.NumType = (byte)26;  // hanzi: '一', '二', '三', '四', '五'
				else if(strcmpi(str, "chineseCountingThousand") == 0) level.NumType = (byte)26;
				else if(strcmpi(str, "chineseLegalSimplified") == 0) level.NumType = (byte)26;
				else if(strcmpi(str, "decimalZero") == 0) level.NumType = (byte)22;
				else if(strcmpi(str, "none") == 0) level.NumType = (byte)255;
				else level.NumType = (byte)0; // et al
			}
		}
		else if(XmlCmp(ele, EleLen, "w:suff"))
		{
			if(begin && XmlAttrib(rtf,"val",out str))
			{
				// Other suffix values leave CharAft unchanged.
				if(strcmpi(str, "Tab") == 0) level.CharAft = 0;
				else if(strcmpi(str, "Space") == 0) level.CharAft = 1;
				else if(strcmpi(str, "Nothing") == 0) level.CharAft = 2;
			}
		}
		else if(XmlCmp(ele, EleLen, "w:lvlJc")) // the number's alignment on its place: right (flag 128) or centred (flag 64)
		{
			if(begin && XmlAttrib(rtf, "val", out str))
			{
				if(strcmpi(str, "right") == 0 || strcmpi(str, "end") == 0) level.flags |= 128;
				else if(strcmpi(str, "center") == 0) level.flags |= 64;
			}
		}
		else if(XmlCmp(ele, EleLen, "w:isLgl"))
		{
			if(begin && XmlAttrib(rtf, "val", out str))
			{
				// Only the literal value on sets the flag; any other value, or a missing w:val,
				// leaves it clear.
				if(strcmpi(str, "on") == 0) level.flags |= 8;
			}
		}
		else if(XmlCmp(ele, EleLen, "w:legacy")) // Legacy List Levels
		{
			// XmlAttrib adds the element's prefix, so the attribute read is w:legacy.
			if(begin && XmlAttrib(rtf,"legacy",out str))
			{
				if(strcmpi(str, "on") == 0) level.flags |= 2;
			}
		}
		else if(XmlCmp(ele, EleLen, "w:lvlText")) // Level Text
		{
			string lvlText; //  list level text

			if(begin && XmlAttrib(rtf, "val", out lvlText))
			{
				// Fills level.text as a length-prefixed buffer: index 0 holds the length, and at
				// most 48 characters follow. A % and the character after it become one entry
				// holding that placeholder's zero-based level, capped at 8; other characters are
				// copied as they are. Example: %1. gives text[1]=0, text[2]='.', text[0]=2.
				int src_max = lvlText.Length;
				int src = 0;
				int dst = 1; // 0 = len
				for(; src<src_max && dst<49; src++, dst++)
				{
					if(lvlText[src]=='%' && src+1<src_max) // %#
					{
						level.text[dst] = (char)(lvlText[src+1] - (char)0x31); // -1 1=0
						if(level.text[dst]<0)
							level.text[dst] = (char)0;
						if(level.text[dst]>(char)8)
							level.text[dst] = (char)8;
						src++;
					}
				else
					level.text[dst] = lvlText[src];
				}
				level.text[0] = (char)(dst - 1); // length of lvlText
			}
		}
		rtf.pListLevel = level.Copy();
		return true;
	}
}

// Rels -------------
internal bool DoXmlRels(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
{
	// Handles one element of a .rels part. Every Relationship with both Id and Target is appended
	// to rtf.rels, with its target turned into a path inside the package. A target under
	// word/theme/ also makes this call parse that theme part before returning.
	tc.StrRtfGroup [] g = rtf.group;
	int i = rtf.GroupLevel;
	string resId, target, attrib;
	string ThemeDir = null;

	if(begin && XmlCmp(ele, EleLen, "Relationship")) // begin this is the rel xml
	{
		// Attributes are read by their bare names, because .rels elements carry no prefix.
		if(XmlAttribQ(rtf,"Id",out resId ) && XmlAttribQ(rtf,"Target",out target))
		{
			// Growth example: from zero capacity, the first relationship gives 0+0+10 = 10 slots;
			// at 10 entries the next one gives 10+2+10 = 22. One extra element is allocated beyond
			// MaxXmlRels.
			if(rtf.TotalXmlRels+1 > rtf.MaxXmlRels)
			{
				rtf.MaxXmlRels = rtf.TotalXmlRels+rtf.TotalXmlRels/4+10;
				if(rtf.rels==null)
					rtf.rels = new tc.StrXmlRels[rtf.MaxXmlRels+1];
				else
					rtf.rels = ReAlloc(rtf.rels, rtf.MaxXmlRels+1);
			}
			rtf.rels[rtf.TotalXmlRels].ResId = resId;
			rtf.rels[rtf.TotalXmlRels].external = false;
			if(XmlAttribQ(rtf,"TargetMode",out attrib))
			{
				if(strcmpi(attrib,"External")==0)rtf.rels[rtf.TotalXmlRels].external = true; // External hyperlink
			}
			// External targets are kept verbatim. Internal ones become package paths:
			// /word/media/a.png loses its slash, ../customXml/item1.xml loses the ../, and a bare
			// styles.xml becomes word/styles.xml.
			if(rtf.rels[rtf.TotalXmlRels].external)
				rtf.rels[rtf.TotalXmlRels].target = target;
			else
			{
				// remove OPC package syntax from targets
				if(target[0]=='/')
				{
					rtf.rels[rtf.TotalXmlRels].target = target.Substring(1); // remove leading /
				} 
				else if(target.StartsWith("../"))
				{
					rtf.rels[rtf.TotalXmlRels].target = target.Substring(3); // remove parent ../
				}
				else
				{
					rtf.rels[rtf.TotalXmlRels].target = "word/"; // own rels dir: word
					rtf.rels[rtf.TotalXmlRels].target += target;
				}
			}
			XlateHexChars(ref rtf.rels[rtf.TotalXmlRels].target);
			if(rtf.rels[rtf.TotalXmlRels].target.IndexOf("word/theme/")>=0)
				ThemeDir = rtf.rels[rtf.TotalXmlRels].target;
				// This Type check runs for every relationship, whatever its target.
				if(XmlAttribQ(rtf,"Type",out attrib))
				{
					if(attrib.IndexOf("customXml")>=0)
					{
						string idx="", CustTarg = rtf.rels[rtf.TotalXmlRels].target;
						rtf.rels[rtf.TotalXmlRels].CustomXML = true;
						if(CustTarg.EndsWith(".xml"))CustTarg=CustTarg.Substring(0,CustTarg.Length-4);
						int pos,len = CustTarg.Length;

						pos = len-1;

						while(pos>=0)
						{
							if(CustTarg[pos]>=48 && CustTarg[pos]<=57)
							{
								--pos;
								continue; // isdigit
							}
							break;
						}
						idx=CustTarg.Substring(pos+1);
						CustTarg=CustTarg.Substring(0,pos+1); // not incl idx
						CustTarg+="Props";
						CustTarg+=idx;
						CustTarg+=".xml";
				
						// get corresponding storeItemId
						GetXmlFileItemAttrib(rtf,rtf.InputType,rtf.XmlInFile,rtf.XmlBuf,CustTarg,"ds","http://schemas.openxmlformats.org/officeDocument/2006/customXml","ds:datastoreItem","ds:itemID",out rtf.rels[rtf.TotalXmlRels].StoreItemId);
						if(rtf.rels[rtf.TotalXmlRels].StoreItemId==null)rtf.rels[rtf.TotalXmlRels].StoreItemId="";
					}
				}
				rtf.TotalXmlRels++;
		}
	}

	// rtf.XmFile is set to 8 while the theme part is processed and is restored afterwards, so the
	// surrounding parse continues with its previous value.
	if(ThemeDir != null)
	{
		int pOldFile = rtf.XmFile;
		rtf.XmFile=8;
		ProcessXmlInnerFile(rtf,rtf.InputType, rtf.XmlInFile,rtf.XmlBuf,ThemeDir,true);
		rtf.XmFile = pOldFile;
	}
	return true;
}

internal bool UpdateXmlRels(tc.ClsRtf rtf)
{
	// Loads the relationships of rtf.InnerFile. Example: word/document.xml gives
	// word/_rels/document.xml.rels, while a part outside word/ gives word/_rels/.rels.
	string rel = "";
	int pOldFile = 0;
		
	rel = "word/_rels/";
	if(rtf.InnerFile.StartsWith("word/"))
		rel += rtf.InnerFile.Substring(5);
	rel += ".rels";

	// When the name matches the last loaded rels file (ignoring case), the existing table is kept.
	// Otherwise the count is reset to 0 and the part is parsed with rtf.XmFile set to 5, then
	// restored.
	if(strcmpi(rel, rtf.RelFile) == 0) return true; // rel file already loaded

	rtf.RelFile = rel;
	rtf.TotalXmlRels = 0;
	pOldFile = rtf.XmFile;
	rtf.XmFile = 5;
	ProcessXmlInnerFile(rtf, rtf.InputType, rtf.XmlInFile, rtf.XmlBuf, rtf.RelFile, true);
	rtf.XmFile = pOldFile;
	return true;

}

// Themes -------------
internal bool DoXmlTheme(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
{
	// Collects the theme's major and minor fonts. XmgFlags2 bit 4 marks being inside a:fontScheme,
	// and bits 8 and 16 mark a:majorFont and a:minorFont within it. These bits choose whether
	// rtf.MajorFont or rtf.MinorFont receives the a:latin, a:ea and a:cs typefaces and the
	// per-script a:font entries.
	tc.StrRtfGroup [] g = rtf.group;
	int i = rtf.GroupLevel;
	string str1, script, typeface;

	if(XmlCmp(ele, EleLen, "a:fontScheme"))
	{
		if(begin) g[i].XmgFlags2 |= 4; else tc.ResetUintFlag(ref g[i].XmgFlags2,4);
	}
	else if(XmlCmp(ele, EleLen, "a:majorFont"))
	{
		// A major or minor font outside a:fontScheme does not set its bit, and the same else
		// branch clears the bit on the end tag.
		if(begin && True(g[i].XmgFlags2&4))
		{
			g[i].XmgFlags2|=8;
		}
		else
			tc.ResetUintFlag(ref g[i].XmgFlags2, 8);

	}
	else if(XmlCmp(ele, EleLen, "a:minorFont"))
	{
		if(begin && True(g[i].XmgFlags2&4))
		{
			g[i].XmgFlags2|=16;
		}
		else
			tc.ResetUintFlag(ref g[i].XmgFlags2, 16);
	}
	else if(XmlCmp(ele, EleLen, "a:latin"))
	{
		if(begin)
		{
			// Empty typefaces are ignored, so an earlier value is kept.
			if(XmlAttribQ(rtf,"typeface",out str1) && str1.Length>0)
			{
				if(True(g[i].XmgFlags2&8))rtf.MajorFont.TypeFace=str1;
				else if(True(g[i].XmgFlags2&16))rtf.MinorFont.TypeFace=str1;
			}
		}
	}
	else if(XmlCmp(ele, EleLen, "a:ea"))
	{
		if(begin)
		{
			if(XmlAttribQ(rtf,"typeface",out str1) && str1.Length>0)
			{
				if(True(g[i].XmgFlags2&8))rtf.MajorFont.TypeFaceEA=str1;
				else if(True(g[i].XmgFlags2&16))rtf.MinorFont.TypeFaceEA=str1;
			}
		}
	}
	else if(XmlCmp(ele, EleLen, "a:cs"))
	{
		if(begin)
		{
			if(XmlAttribQ(rtf,"typeface",out str1) && str1.Length>0)
			{
				if(True(g[i].XmgFlags2&8))rtf.MajorFont.TypeFaceCS=str1;
				else if(True(g[i].XmgFlags2&16))rtf.MinorFont.TypeFaceCS=str1;
			}
		}
	}
	else if(XmlCmp(ele, EleLen, "a:font"))
	{
		if(begin)
		{
			// Works on the chosen font and assigns it back below, so the appended script entry
			// reaches rtf.MajorFont or rtf.MinorFont. An entry needs both a non-empty script and a
			// non-empty typeface.
			tc.StrXmlFont font = new tc.StrXmlFont();
			bool ok = true;
			if(True(g[i].XmgFlags2&8))font = rtf.MajorFont;
			else if(True(g[i].XmgFlags2&16))font = rtf.MinorFont;
			else ok = false;
			if(ok)
			{
				if(XmlAttribQ(rtf,"typeface",out typeface) && XmlAttribQ(rtf,"script",out script) && script.Length>0 && typeface.Length>0)
				{
					// Capacity grows by ten entries at a time, plus one spare element.
					if(!(font.TotalScripts<font.MaxScripts))
					{
						font.MaxScripts = font.TotalScripts+10;
						if(font.script==null)
							font.script = new tc.StrXmlScript[font.MaxScripts+1];
						else
							font.script = ReAlloc(font.script, font.MaxScripts+1);
					}
					font.script[font.TotalScripts].script = script;
					font.script[font.TotalScripts].TypeFace = typeface;
					font.TotalScripts++;
				}
				if(True(g[i].XmgFlags2&8))rtf.MajorFont = font;
				else if(True(g[i].XmgFlags2&16))rtf.MinorFont = font;
			} // ok
		}
	}
	return true;
}

// Settings -------------
internal bool DoXmlSettings(tc.ClsRtf rtf, bool begin, string ele, int EleLen)
{
	// Applies document settings, most of them only when e.RtfInput is below 2. Attribute names
	// carry their w: prefix here because XmlAttribQ adds none.
	tc.StrRtfGroup [] g = rtf.group;
	int i = rtf.GroupLevel;
	string attrib;


	if(XmlCmp(ele, EleLen, "w:evenAndOddHeaders")) 
	{
		if(begin)
		{
			// rtf.flags1 bit 65536 is always set; section flag 4096 needs e.RtfInput below 2 or
			// TerFlags3 bit 32768.
			if(e.RtfInput<2 || True(e.TerFlags3&32768))rtf.sect.flags|=4096;
			rtf.flags1 |= 65536;
		}
	}
	else if(XmlCmp(ele, EleLen, "w:defaultTabStop")) 
	{
		if(begin)
		{
			if(XmlAttribQ(rtf,"w:val",out attrib)) 
			{
				if(e.RtfInput<2)e.DefTabWidth = ToInt(attrib);
			}
		}
	}
	else if(XmlCmp(ele, EleLen, "w:trackRevisions"))
	{
		if(begin)
		{
			if(e.RtfInput<2)rtf.EnableTracking = true;
		}
	}
	else if(XmlCmp(ele, EleLen, "w:endnotePr")) 
	{
		// XmgFlags2 bit 65536 marks being inside w:endnotePr, so only a w:pos within it sets the
		// endnote position.
		if(begin)g[i].XmgFlags2|=65536;
		else tc.ResetUintFlag(ref g[i].XmgFlags2, 65536);
	}
	else if(XmlCmp(ele, EleLen, "w:pos")) 
	{
		if(begin && True(g[i].XmgFlags2&65536))
		{
			if(e.RtfInput<2)
			{
				if(XmlAttribQ(rtf,"w:val",out attrib))
				{
					if(strcmpi(attrib,"sectEnd")==0)e.EndnoteAtSect=true;
					else e.EndnoteAtSect=false;
				}
			}
		}
	}
	else if(XmlCmp(ele, EleLen, "w:doNotUseHTMLParagraphAutoSpacing"))
	{
		if(begin)
		{
			if(e.RtfInput<2)e.UseHtmlAutoSpacing = false;
		}
	}
	return true;
}

// reviews

internal int GetXmlReviewerId(tc.ClsRtf rtf, string name)
{
	int i;

	// Reviewer names are compared ignoring case, so repeated names map to one entry. An unknown
	// name gets a new slot from trk.GetReviewerSlot with the default look applied.
	for(i=0;i<e.TotalReviewers;i++)
	{
		if(strcmpi(e.reviewer[i].name, name)==0)return i;
	}
	i = trk.GetReviewerSlot();
	e.reviewer[i].name = name;
	trk.SetDefaultLook(i);
	return i;
}

internal tc.ClsDateTime GetXmlReviewTime(tc.ClsRtf rtf, string TimeStr)
{
	// Reads fixed positions of the time stamp: year from characters 0 to 3, month 5 to 6, day 8 to
	// 9, hour 11 to 12, and minute 14 to 15. Seconds are always 0, and nothing after the minute is
	// read.
	int min, hour, day, mon, year;
	int i, j;
	string num = "";

	i= 0;
	j= 4;
	if(!(TimeStr.Length<i+j))num=TimeStr.Substring(i,j);
	year = ToInt(num);
	i= 5;
	j= 2;
	if(!(TimeStr.Length<i+j))num=TimeStr.Substring(i,j);
	mon = ToInt(num);
	i= 8;
	j= 2;
	if(!(TimeStr.Length<i+j))num=TimeStr.Substring(i,j);
	day = ToInt(num);
	i= 11;
	j= 2;
	if(!(TimeStr.Length<i+j))num=TimeStr.Substring(i,j);
	hour = ToInt(num);
	i= 14;
	j= 2;
	if(!(TimeStr.Length<i+j))num=TimeStr.Substring(i,j);
	min = ToInt(num);

	tc.ClsDateTime ComDate = new tc.ClsDateTime();
	// Field values that the DateTime constructor rejects, such as a month of 0, make it throw.
	ComDate.dt=new DateTime(year,mon,day,hour,min,0);
	return ComDate;
}

internal bool SkipXmlNode(tc.ClsRtf rtf, string node)
{
	// The counter starts at 1 for the element that is already open, and IgnoreXmlNode counts it
	// down.
	rtf.SkipNode = node;
	rtf.SkipNodeStack = 1;
	return true;
}

internal bool IgnoreXmlNode(tc.ClsRtf rtf, bool begin, string ele)
{
	// Returns false when nothing is being skipped. While skipping, every element is reported as
	// ignored, but only elements named like the skipped one change the count, so a nested element
	// of the same name does not end the skip early. The end tag that brings the count to 0 is
	// itself still ignored.
	if(rtf.SkipNode.Length==0)return false;
	if(strcmpi(rtf.SkipNode, ele)!=0)return true;
	if(begin)rtf.SkipNodeStack++;
	else
	{
		rtf.SkipNodeStack--;
		if(!(rtf.SkipNodeStack>0))rtf.SkipNode="";
	}
	return true;
}

// xml internal functions

private bool XmlCmp(string str1, int len1, string str2)
{
	// Comparing lengths first rejects most names cheaply; the text comparison then ignores case.
	if(len1!=str2.Length) return false;
	return String.Compare( str1, str2, true) == 0;
}

private bool XmlAttribVal(tc.ClsRtf rtf)
{
	XmlTextReader pRdr = rtf.pRdr;
	string str = "";
	if(XmlAttrib(rtf, "val", out str)) 
	{
		// A missing w:val counts as on. Only the exact strings off, 0 and false count as off, and
		// that comparison is case-sensitive.
		return (str!="off" && str!="0" && str!="false");
	}
	else return true; // default "true"
}

private bool XmlAttribQ(tc.ClsRtf rtf, string attrib, out string pOut)
{
	XmlTextReader pRdr = rtf.pRdr;

	// Looks up the exact name given, prefix included.
	pOut = pRdr[attrib];
	return (pOut!=null);
}

private bool XmlAttrib(tc.ClsRtf rtf, string attrib)
{
	string pOut;
	return XmlAttrib(rtf, attrib, out pOut);
}

private bool XmlAttrib(tc.ClsRtf rtf, string attrib, out string pOut)
{
	XmlTextReader reader = rtf.pRdr;

	// On w:start, val is looked up as w:val. On an element without a prefix the name becomes
	// ":val".
	attrib = reader.Prefix+":"+attrib;
	pOut = reader[attrib];
	return (pOut!=null);
}

internal bool CheckXmlGroupEnd(tc.ClsRtf rtf, int flag, int flag2, string tag)
{
	// Called right after a closing tag has popped its group. If the current group no longer
	// carries flag (or flag2 in XmgFlags2), or its cell level differs from the popped group one
	// slot above, nesting was balanced and nothing changes. Otherwise an inner element was left
	// open: a message with the reader's line and column is shown once per parse, and GroupLevel
	// drops to the nearest group below that lacks the flag.
	tc.StrRtfGroup [] xg = rtf.group;
	int i = rtf.GroupLevel;
	string str1;

	if(flag!=0 && False(xg[i].XmgFlags&flag))return true;
	if(flag2!=0 && False(xg[i].XmgFlags2&flag2))return true;
	if(!(xg[i].CellLevel==xg[i+1].CellLevel))return true;
	if(!rtf.TagMsgDisplayed)
	{
		str1 = String.Format("Missing a closing tag before tag: {0}, line: {1}, col: {2}", tag, rtf.pRdr.LineNumber, rtf.pRdr.LinePosition);
		PrintError("MSG_XML_READER",str1);
		rtf.TagMsgDisplayed=true;
	}
	// hop back to matching group
	if(flag!=0)while(i>0)
	{
		if(False(xg[i].XmgFlags&flag)) // find new beginning the struct
		{
			break;
		}
		if(flag2!=0)
		{
			for(;i>0;i--)
			if(False(xg[i].XmgFlags2&flag2))
			{
				break; 
			}
		}
		i--;
	}
	rtf.GroupLevel = i;
	return true;
}

internal byte[] GetXmlFileData(int FileOrBuf, string file, byte[] buf, int BufLen, string FilePath, out bool IsValidFile)
{
	// Walks the zip local entries of a file on disk (FileOrBuf 0) or of buf. It returns the
	// unpacked bytes of the entry whose name equals FilePath ignoring case, or null. IsValidFile
	// becomes true once one local entry header is read.
	FileStream inpFile = null;
	int inpIdx;
	tc.StrZip local;
	string name;
	byte[] SubFileBuf = null;
	byte[] cmp_buf;
	bool lv = false;

	char fb = FileOrBuf==0 ? 'F' : 'B';

	IsValidFile=false;
	if(FileOrBuf==0)
	{
		try
		{
			inpFile = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		} catch(Exception e)
		{
			PrintError("MSG_ERR_FILE_OPEN", "GetXmlFileData");
			return null;
		}
	}
	for(inpIdx = 0;;)
	{
		if(!tc.StrZip.Read(inpFile,buf,ref inpIdx,BufLen,out local))break;
		// The walk ends at the first record that is not a local file entry.
		if(local.sign==33639248) // directory end
			break;
		else if(local.sign!=67324752)break;
		IsValidFile=true;
		if(local.FileNameLen<=0)break;
		if(!TerReadString(inpFile,buf,ref inpIdx,BufLen,local.FileNameLen,out name))break;
		if(strcmpi(name,FilePath)==0)lv=true;
		if(lv)
		{
			// Only stored (0) and deflated (8) entries can be extracted; any other method ends the
			// search with null.
			if(local.method!=8 && local.method!=0)
			{
				break;
			}
		}
		// Without an extra field, two more bytes are read. If they equal 0x554E, a size follows
		// and that many bytes are skipped; otherwise the position moves back by two.
		if(local.ExtraLen>0)TerFarSkip(inpFile,buf,ref inpIdx,BufLen,local.ExtraLen);
		else
		{
			int xdat;
			int xsize = 0;
			string xlen;
			if(!TerReadString(inpFile,buf,ref inpIdx,BufLen,2,out xlen))break;
			if(xlen.Length!=2)break;
			xdat = (xlen[1]<<8)+xlen[0];
			if(xdat==0x554E)
			{
				if(!TerReadString(inpFile,buf,ref inpIdx,BufLen,2,out xlen))break;
				if(xlen.Length!=2)break;
				xsize = (xlen[1]<<8)+xlen[0];
				if(!TerFarSkip(inpFile,buf,ref inpIdx,BufLen,xsize))break;
			}
			else if(!TerFarSkip(inpFile,buf,ref inpIdx,BufLen,-2)) // unread field
				break;
		}
		cmp_buf=null;
		// The data of entries that do not match is skipped rather than read.
		if(local.CmpSize>0)
		{
			if(lv)
			{
				if(!TerFarRead(inpFile,buf,ref inpIdx,BufLen,local.CmpSize,out cmp_buf))break;
			}
			else if(!TerFarSkip(inpFile,buf,ref inpIdx,BufLen,local.CmpSize))break;
		}
		// uncompress
		if(lv)
		{
			if(local.method==8)
			{
				if(local.UncmpSize<0)break;
				try
				{
					MemoryStream ms = new MemoryStream(cmp_buf);
					System.IO.Compression.DeflateStream ds = new System.IO.Compression.DeflateStream(ms, CompressionMode.Decompress);
					MemoryStream os = new MemoryStream();
					byte[] chunk = new byte[8192];
					int total = 0, n;
					// Reads at most UncmpSize bytes in 8 KiB chunks, so the output never exceeds
					// the size in the header; a decompression error ends the search with null.
					while(total<local.UncmpSize && (n=ds.Read(chunk,0,Math.Min(chunk.Length,local.UncmpSize-total)))>0)
					{
						os.Write(chunk,0,n);
						total+=n;
					}
					ds.Close();
					SubFileBuf = os.ToArray();
				}
				catch(Exception e)
				{ 
					break;
				}
			}
			else if(local.method==0) // stored
			{
				// Stored data is used as read, and only when both sizes agree.
				if(local.CmpSize==local.UncmpSize)
				{
					SubFileBuf = cmp_buf;
				}
				else
				{
					break;
				}
			}
			else
			{
				break;
			}
		}
		// The loop ends right after the matching entry whether extraction worked or not; any
		// failure after the match leaves SubFileBuf null.
		if(lv)break;
	}
	if(inpFile!=null) inpFile.Close();
	if(!lv)
	{
		if(SubFileBuf!=null)
		{
			SubFileBuf = null;
		}
		return null;
	}
	return SubFileBuf;
}


internal bool TerReadString(FileStream iStream, byte[] InBuf, ref int InBufIdx, int InBufLen, int size, out string OutStr)
{
	int j;
	// Reads size bytes from iStream when one is given, otherwise from InBuf at InBufIdx, and
	// widens each byte to one char without any text decoding. InBufIdx advances by size in both
	// modes; in buffer mode, a read past InBufLen returns false without moving it.
	byte[] databuf = new byte[size];
	char[] chrbuf = new char[size];
	OutStr="";
	if(iStream!=null)
	{
		try
		{
			iStream.Read(databuf,0,size);
		}
		catch(Exception e)
		{
			return false;
		}
	}
	else
	{
		if(InBufIdx+size>InBufLen)return false;
	}
	if(iStream!=null)
	{
		for(j=0;j<size;j++)chrbuf[j]=(char)databuf[j];
	}
	else
	{
		for(j=0;j<size;j++)chrbuf[j]=(char)InBuf[InBufIdx+j];
	}
	OutStr = new string(chrbuf);
	InBufIdx += size;
	return true;
}

	}
}
