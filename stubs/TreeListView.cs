/*
 * Stand-in for the tree list view of the BrightIdeasSoftware list-view library, which no package
 * registry here serves. It holds only what the availability window uses: columns that read their
 * text from a member of each row object, root objects whose children are listed beneath them, and
 * a message shown while there are no rows. VirtualMode and OwnerDraw are kept as set but not passed
 * to the plain list view, which draws every row itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware {
	public class OLVColumn : ColumnHeader {
		public string AspectName;
		public HorizontalAlignment HeaderTextAlign;
		public string ToolTipText;
		public bool Sortable = true;

		/// <summary>
		/// Follows AspectName, one member at a time for a dotted path such as completions.Count.
		/// Fields and properties are read whether public or not; a missing member gives empty text.
		/// </summary>
		public string GetText(object row) {
			object value = row;
			foreach (string name in (AspectName ?? string.Empty).Split('.')) {
				if (value == null || name.Length == 0) {
					return string.Empty;
				}
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				FieldInfo field = value.GetType().GetField(name, flags);
				PropertyInfo property = field == null ? value.GetType().GetProperty(name, flags) : null;
				if (field == null && property == null) {
					return string.Empty;
				}
				value = field != null ? field.GetValue(value) : property.GetValue(value, null);
			}
			return value == null ? string.Empty : value.ToString();
		}
	}

	public class TreeListView : ListView, ISupportInitialize {
		public delegate bool CanExpandGetterDelegate(object model);
		public delegate IEnumerable ChildrenGetterDelegate(object model);

		public class TreeRenderer {
			public readonly Pen LinePen = new Pen(SystemColors.ControlDark);
		}

		public readonly ArrayList AllColumns = new ArrayList();
		public CanExpandGetterDelegate CanExpandGetter;
		public ChildrenGetterDelegate ChildrenGetter;
		public readonly TreeRenderer TreeColumnRenderer = new TreeRenderer();
		public new bool VirtualMode;
		public new bool OwnerDraw;
		private readonly ArrayList roots = new ArrayList();
		private readonly Label emptyLabel = new Label();

		public TreeListView() {
			emptyLabel.AutoSize = false;
			emptyLabel.Dock = DockStyle.Bottom;
			emptyLabel.TextAlign = ContentAlignment.MiddleCenter;
			emptyLabel.ForeColor = SystemColors.GrayText;
			Controls.Add(emptyLabel);
		}

		public string EmptyListMsg {
			get { return emptyLabel.Text; }
			set { emptyLabel.Text = value; }
		}

		public IEnumerable Objects {
			get { return roots; }
		}

		public void BeginInit() {
		}

		public void EndInit() {
			BuildList();
		}

		public void ClearObjects() {
			roots.Clear();
			BuildList();
		}

		public void AddObject(object model) {
			roots.Add(model);
			BuildList();
		}

		public void RefreshObjects(IList models) {
			BuildList();
		}

		private void BuildList() {
			BeginUpdate();
			Items.Clear();
			foreach (object root in roots) {
				Items.Add(CreateItem(root, 0));
				if (CanExpandGetter != null && ChildrenGetter != null && CanExpandGetter(root)) {
					foreach (object child in ChildrenGetter(root)) {
						Items.Add(CreateItem(child, 1));
					}
				}
			}
			EndUpdate();
			emptyLabel.Visible = roots.Count == 0;
		}

		private ListViewItem CreateItem(object model, int level) {
			ListViewItem item = new ListViewItem();
			item.Tag = model;
			item.IndentCount = level;
			for (int index = 0; index < Columns.Count; index++) {
				OLVColumn column = Columns[index] as OLVColumn;
				string text = column == null ? string.Empty : column.GetText(model);
				if (index == 0) {
					item.Text = (level > 0 ? "    \u2514 " : string.Empty) + text;
				}
				else {
					item.SubItems.Add(text);
				}
			}
			return item;
		}
	}
}
