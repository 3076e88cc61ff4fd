// Stand-in for the PSM UI library's list panels: their items are made by the creator, numbered and handed
// to the updater, and made again when what they show changes (GridListPanel's ItemCount, ListPanel's sections).
using System.Collections.Generic;
using System.Linq;

namespace Sce.PlayStation.HighLevel.UI
{
	public delegate ListPanelItem ListItemCreator();

	public delegate void ListItemUpdater(ListPanelItem item);

	public class ListPanelItem : Panel
	{
		public int Index { get; set; }
	}

	public abstract class ItemListPanel : Widget
	{
		private readonly List<Widget> items = new List<Widget>();
		private ListItemCreator creator;
		private ListItemUpdater updater;
		private object[] built;

		public ScrollBarVisibility ScrollBarVisibility { get; set; }

		public void SetListItemCreator(ListItemCreator creator)
		{
			this.creator = creator;
		}

		public void SetListItemUpdater(ListItemUpdater updater)
		{
			this.updater = updater;
		}

		public ListPanelItem GetListItem(int index)
		{
			return index >= 0 && index < Children.Count ? (ListPanelItem)Children[index] : null;
		}

		// What the items are made from, and how many: when it changes they are made again.
		internal abstract object[] Source { get; }

		internal abstract int ItemTotal { get; }

		internal override List<Widget> Children
		{
			get
			{
				object[] source = Source;
				if (null == built || !source.SequenceEqual(built))
				{
					built = source;
					items.Clear();
					for (int i = 0; i < ItemTotal; i++)
					{
						ListPanelItem item = creator();
						item.Index = i;
						if (null != updater)
						{
							updater(item);
						}
						items.Add(item);
					}
				}
				return items;
			}
		}
	}

	public class GridListPanel : ItemListPanel
	{
		/// <summary>
		/// The scroll orientation is ignored in this stub, unlike the PSM UI library, whose grid
		/// list panel scrolls in the direction given.
		/// </summary>
		public GridListPanel(GridListScrollOrientation scrollOrientation)
		{
		}

		public int ItemCount { get; set; }

		public bool SnapScroll { get; set; }

		public float ItemWidth { get; set; }

		public float ItemHeight { get; set; }

		public float ItemHorizontalGap { get; set; }

		public float ItemVerticalGap { get; set; }

		internal override object[] Source
		{
			get { return new object[] { ItemCount }; }
		}

		internal override int ItemTotal
		{
			get { return ItemCount; }
		}
	}

	public class ListPanel : ItemListPanel
	{
		public ListSectionCollection Sections { get; set; }

		public bool ShowItemBorder { get; set; }

		public bool ShowSection { get; set; }

		public bool ShowEmptySection { get; set; }

		internal override object[] Source
		{
			get { return Sections.SelectMany(section => new object[] { section, section.ItemCount }).ToArray(); }
		}

		internal override int ItemTotal
		{
			get { return Sections.Sum(section => section.ItemCount); }
		}
	}

	public class ListSection
	{
		/// <summary>
		/// The title is dropped in this stub, unlike the PSM UI library, where a section keeps its
		/// title for display.
		/// </summary>
		public ListSection(string title, int itemCount)
		{
			ItemCount = itemCount;
		}

		public int ItemCount { get; set; }
	}

	public class ListSectionCollection : List<ListSection>
	{
	}
}
