// Stand-in for the component library's Workbook and its sheet collection (plain, written from the
// callers): sheets in order, properties with change events, named ranges, default number formats.
// Localization files are only checked to be XML and remembered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace MindFusion.Spreadsheet
{
	public partial class Workbook
	{
		CultureInfo locale = CultureInfo.CurrentCulture;

		public Workbook()
		{
			Worksheets = new WorksheetCollection(this);
			DefaultNumericFormats = new NumericFormats();
			NamedRanges = new NamedRangeCollection();
		}

		public WorksheetCollection Worksheets { get; private set; }

		public NumericFormats DefaultNumericFormats { get; private set; }

		public NamedRangeCollection NamedRanges { get; private set; }

		public CultureInfo Locale
		{
			get { return locale; }
			set { var old = locale; locale = value ?? CultureInfo.InvariantCulture; OnPropertyChanged("Locale", old, locale); }
		}

		/// <summary>The localization file last given (an XML file).</summary>
		public string LocalizationFile { get; private set; }

		public void SetLocalizationInfo(string fileName)
		{
			XDocument.Load(fileName);
			LocalizationFile = fileName;
		}

		public event EventHandler<PropertyEventArgs> PropertyValueChanged;

		/// <summary>Raised after any change of content, so views repaint.</summary>
		internal event EventHandler Changed;

		internal void OnPropertyChanged(string name, object oldValue, object newValue)
		{
			if (PropertyValueChanged != null)
				PropertyValueChanged(this, new PropertyEventArgs(name, oldValue, newValue));
			OnChanged();
		}

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	public class WorksheetCollection : IEnumerable<Worksheet>
	{
		readonly Workbook workbook;
		readonly List<Worksheet> list = new List<Worksheet>();

		internal WorksheetCollection(Workbook workbook) { this.workbook = workbook; }

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		/// <summary>Asked before a single sheet is removed (the view turns it into WorksheetRemoving).</summary>
		internal event EventHandler<WorksheetValidationEventArgs> Removing;

		public int Count { get { return list.Count; } }

		public Worksheet this[int index] { get { return list[index]; } }

		public Worksheet this[string name]
		{
			get { return list.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase)); }
		}

		public int IndexOf(Worksheet sheet) { return list.IndexOf(sheet); }

		public Worksheet Add(string name) { return Insert(list.Count, name); }

		public Worksheet Insert(int index) { return Insert(index, null); }

		/// <summary>The first free name "SheetN", counting from the number of sheets plus one.</summary>
		internal string NextSheetName()
		{
			int n = list.Count + 1;
			while (this["Sheet" + n] != null) n++;
			return "Sheet" + n;
		}

		public Worksheet Insert(int index, string name)
		{
			if (string.IsNullOrEmpty(name))
				name = NextSheetName();
			var sheet = new Worksheet(workbook, name);
			index = Math.Max(0, Math.Min(index, list.Count));
			InsertSheet(index, sheet);
			workbook.Record(() => RemoveSheet(sheet), () => InsertSheet(index, sheet));
			return sheet;
		}

		public void Remove(Worksheet sheet)
		{
			int index = list.IndexOf(sheet);
			if (index < 0) return;
			var args = new WorksheetValidationEventArgs(sheet);
			if (Removing != null) Removing(this, args);
			if (args.Cancel) return;
			RemoveSheet(sheet);
			workbook.Record(() => InsertSheet(index, sheet), () => RemoveSheet(sheet));
		}

		/// <summary>Removes every sheet, raising one Remove notification that lists them all.</summary>
		public void Clear()
		{
			if (list.Count == 0) return;
			var old = list.ToList();
			list.Clear();
			Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, old, 0));
			workbook.Record(() => { list.AddRange(old); Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, old, 0)); }, Clear);
		}

		internal void InsertSheet(int index, Worksheet sheet)
		{
			list.Insert(index, sheet);
			Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, sheet, index));
		}

		internal void RemoveSheet(Worksheet sheet)
		{
			int index = list.IndexOf(sheet);
			list.RemoveAt(index);
			Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, sheet, index));
		}

		void Raise(NotifyCollectionChangedEventArgs e)
		{
			if (CollectionChanged != null) CollectionChanged(this, e);
			workbook.OnChanged();
		}

		public IEnumerator<Worksheet> GetEnumerator() { return list.ToList().GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class NumericFormat
	{
		public NumericFormat(string format) { Format = format; }
		public string Format { get; private set; }
		public override string ToString() { return Format; }
	}

	public class CurrencyCodeInfo
	{
		public CurrencyCodeInfo(int lcid, string isoCode, string symbol) { Lcid = lcid; IsoCode = isoCode; Symbol = symbol; }
		public int Lcid { get; private set; }
		public string IsoCode { get; private set; }
		public string Symbol { get; private set; }
	}

	/// <summary>Plain default formats: percent with 0 and 2 decimals; currency with the symbol before and after.</summary>
	public class NumericFormats
	{
		public NumericFormats()
		{
			PercentFormats = new List<NumericFormat> { new NumericFormat("0%"), new NumericFormat("0.00%") };
		}

		public IList<NumericFormat> PercentFormats { get; private set; }

		public IList<NumericFormat> GetCurrencyFormats(CurrencyCodeInfo info)
		{
			string sym = string.Format("[${0}-{1:X}]", info.Symbol, info.Lcid);
			return new List<NumericFormat> {
				new NumericFormat(sym + "#,##0.00;(" + sym + "#,##0.00)"),
				new NumericFormat("#,##0.00 " + sym + ";(#,##0.00 " + sym + ")") };
		}
	}

	public class NamedRange
	{
		public NamedRange(string name, string range) { Name = name; Range = range; }
		public string Name { get; set; }
		/// <summary>The address, e.g. "Sheet1!A1:B2".</summary>
		public string Range { get; set; }
		public override string ToString() { return Name + " = " + Range; }
	}

	public class NamedRangeCollection : List<NamedRange>
	{
		public NamedRange this[string name] { get { return this.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase)); } }
	}
}
