/*
 * Reads tab-separated table text into arrays of row objects by reflection: ReadLines maps header
 * names to public fields of the row type, and ParseValue turns each cell into its field's type,
 * recursing for arrays and row lists. A subclass only declares its RowData; after ReadLines, Table
 * holds one row per non-blank line in file order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace XUtliPoolLib
{
	/// <summary>
	/// A table read from a tab-separated file: the first line names the RowData fields, each
	/// further line is a row. A list cell is "a|b|c"; a cell of rows (SeqList, SeqListRef) is
	/// "a=b|c=d".
	/// </summary>
	public abstract class XTableReader
	{
		public abstract void ReadLines(string[] lines);

		public static object ParseValue(Type type, string cell)
		{
			if (type == typeof(string))
			{
				return cell;
			}
			if (type.IsArray)
			{
				Type element = type.GetElementType();
				// An empty cell gives an empty array rather than one element parsed from nothing;
				// for uint[], "3|5" gives {3, 5}.
				string[] parts = cell.Length == 0 ? new string[0] : cell.Split('|');
				Array array = Array.CreateInstance(element, parts.Length);
				for (int i = 0; i < parts.Length; i++)
				{
					array.SetValue(ParseValue(element, parts[i]), i);
				}
				return array;
			}
			if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(SeqList<>) || type.GetGenericTypeDefinition() == typeof(SeqListRef<>)))
			{
				Type element = type.GetGenericArguments()[0];
				string[] rows = cell.Length == 0 ? new string[0] : cell.Split('|');
				// The row width comes from the first row alone, e.g. "1=10|2=20" gives width 2,
				// and an empty cell uses width 2; later rows are split on their own.
				short dim = (short)(rows.Length == 0 ? 2 : rows[0].Split('=').Length);
				Type listType = typeof(SeqList<>).MakeGenericType(element);
				// The list is built as SeqList<T> with the width as constructor argument, and each
				// row is appended as a T[] through reflection.
				object list = Activator.CreateInstance(listType, dim);
				MethodInfo append = listType.GetMethod("Append");
				foreach (string row in rows)
				{
					string[] values = row.Split('=');
					Array array = Array.CreateInstance(element, values.Length);
					for (int i = 0; i < values.Length; i++)
					{
						array.SetValue(ParseValue(element, values[i]), i);
					}
					append.Invoke(list, new object[] { array });
				}
				// A SeqListRef<T> field gets a new SeqListRef<T> built around the list; a
				// SeqList<T> field gets the list itself.
				return type == listType ? list : Activator.CreateInstance(type, list);
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(SeqRef<>))
			{
				Type arrayType = type.GetGenericArguments()[0].MakeArrayType();
				// A SeqRef<T> is built around the cell parsed as a T[], so it follows the array
				// rules above.
				return Activator.CreateInstance(type, ParseValue(arrayType, cell));
			}
			if (cell.Length == 0)
			{
				// A blank cell for a scalar gives the type's default, e.g. 0 for uint and false
				// for bool; strings already returned the empty text above.
				return Activator.CreateInstance(type);
			}
			if (type.IsEnum)
			{
				// Enum cells may be names or numbers, matched case-sensitively.
				return Enum.Parse(type, cell);
			}
			if (type == typeof(bool))
			{
				// Only "1" or "true" in any letter case is true; "0", "yes" or anything else is
				// false.
				return cell == "1" || cell.Equals("true", StringComparison.OrdinalIgnoreCase);
			}
			// Invariant culture means "1.5" always reads with a point; a cell that doesn't
			// convert, such as "abc" for uint, throws and aborts the whole ReadLines.
			return Convert.ChangeType(cell, type, CultureInfo.InvariantCulture);
		}
	}

	public abstract class XTableReader<TRow> : XTableReader where TRow : new()
	{
		/// <summary>
		/// Starts empty so readers before ReadLines see no rows rather than null.
		/// </summary>
		public TRow[] Table = new TRow[0];

		public override void ReadLines(string[] lines)
		{
			List<TRow> rows = new List<TRow>();
			if (lines.Length > 0)
			{
				string[] names = lines[0].Split('\t');
				FieldInfo[] fields = new FieldInfo[names.Length];
				for (int i = 0; i < names.Length; i++)
				{
					// A header name matching no public field leaves a null slot, and that column
					// is skipped in every row.
					fields[i] = typeof(TRow).GetField(names[i].Trim());
				}
				for (int line = 1; line < lines.Length; line++)
				{
					// Whitespace-only lines are skipped and produce no row.
					if (lines[line].Trim().Length == 0)
					{
						continue;
					}
					string[] cells = lines[line].Split('\t');
					TRow row = new TRow();
					// Cells beyond the header are ignored, and a missing trailing cell leaves its
					// field at the field's initial value, such as null or 0.
					for (int i = 0; i < fields.Length && i < cells.Length; i++)
					{
						if (fields[i] != null)
						{
							// Cells are trimmed before parsing, so surrounding spaces never reach
							// string fields.
							fields[i].SetValue(row, ParseValue(fields[i].FieldType, cells[i].Trim()));
						}
					}
					rows.Add(row);
				}
			}
			// Table is replaced only after every line has parsed, so a throwing line leaves the
			// previous Table in place.
			this.Table = rows.ToArray();
		}
	}
}
