/*
 * Represents one query as a row in a list owned by a FindViewModel. It carries an id fixed at
 * construction, a name, action flags, an optional icon with a visibility flag, rename state, a
 * warning text and a logging option. Each settable property raises PropertyChanged only when its
 * value changes. Equality compares id, name, flags, icon, icon visibility, parent and renaming
 * state, while the hash code is the id alone, so items that compare equal always share a hash
 * code.
 */
using System.ComponentModel;
using System.Windows.Media.Imaging;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
	////////////////////////////////////////////////////////////////////
	// Binding display of data to listbox
	public class QueryListItem : INotifyPropertyChanged
	{
		#region Data Members

		#region Definition Properties

		/// <summary>
		/// The parent and id are readonly and are set only by the constructor.
		/// </summary>
		private readonly FindViewModel m_parent;
		private readonly int m_id;
		private string m_name;
		private ActionFlags m_flags;
		private BitmapSource m_icon;
		private bool m_showIcon = false;

		#endregion

		#region Working Properties
		private bool m_renaming;
		/// <summary>
		/// Starts empty rather than null, so a bound warning text shows nothing until one is set.
		/// </summary>
		private string m_warning = "";

		#endregion

		#region Reporting Properties
		private bool m_logNumberOfResults;
		#endregion

		#endregion

		#region Constructor
		public QueryListItem(FindViewModel parent, int id)
		{
			m_id = id;
			m_parent = parent;
		}
		#endregion

		#region Events
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Methods
		private void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region Properties

		public FindViewModel Parent => m_parent;

		public int Id => m_id;

		public string QueryName
		{
			get => m_name;
			set
			{
				if (m_name == value) return;
				m_name = value;
				NotifyPropertyChanged(nameof(QueryName));
			}
		}

		public bool LogNumberOfResults
		{
			get => m_logNumberOfResults;
			set
			{
				if (m_logNumberOfResults == value) return;
				m_logNumberOfResults = value;
				NotifyPropertyChanged(nameof(LogNumberOfResults));
			}
		}

		public ActionFlags ActionFlags
		{
			get => m_flags;
			set
			{
				if (m_flags == value) return;
				m_flags = value;
				NotifyPropertyChanged(nameof(ActionFlags));
			}
		}

		public BitmapSource StickerIcon
		{
			get => m_icon;
			set
			{
				if (m_icon == value) return;
				m_icon = value;
				NotifyPropertyChanged(nameof(StickerIcon));
			}
		}

		public bool ShowStickerIcon
		{
			get => m_showIcon;
			set
			{
				if (m_showIcon == value) return;
				m_showIcon = value;
				NotifyPropertyChanged(nameof(ShowStickerIcon));
			}
		}

		public bool IsRenaming
		{
			get => m_renaming;
			set
			{
				if (m_renaming == value) return;
				m_renaming = value;
				NotifyPropertyChanged(nameof(IsRenaming));
			}
		}

		public string Warning
		{
			get => m_warning;
			set
			{
				if (m_warning == value) return;
				m_warning = value;
				NotifyPropertyChanged(nameof(Warning));
			}
		}

		#endregion

		#region Compare
		/// <summary>
		/// Uses the id only. Items with the same id but different names still hash alike, and
		/// Equals then tells them apart.
		/// </summary>
		public override int GetHashCode() => Id;

		/// <summary>
		/// Warning and LogNumberOfResults are not compared, so two items that differ only in those
		/// count as equal.
		/// </summary>
		private bool Equals(QueryListItem other)
		{
			if (other == null) return false;
			// string.Equals and the static Equals both accept null, so items with no name or no
			// icon compare without throwing.
			return Id == other.Id && string.Equals(m_name, other.m_name) && m_flags == other.m_flags && Equals(m_icon, other.m_icon) && m_showIcon.Equals(other.m_showIcon) && Equals(Parent, other.Parent) && m_renaming.Equals(other.m_renaming);
		}

		/// <summary>
		/// A non-QueryListItem becomes null through the as cast, so the comparison returns false.
		/// </summary>
		public override bool Equals(object obj) => Equals(obj as QueryListItem);

		#endregion

		#region Other

		public override string ToString() => $"QueryListItem '{QueryName}'";

		#endregion
	}
}
