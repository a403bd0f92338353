// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Controls): written from how ValteVio uses it.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }

    public enum ButtonPredefines
    {
        Glyph,
        Combo,
        Ellipsis,
        Close
    }

    public enum CheckStyles
    {
        Standard,
        Radio
    }

    public enum EditValueChangedFiringMode
    {
        Default,
        Buffered
    }

    public enum ProgressViewStyle
    {
        Broken,
        Solid
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public class EditorButton
    {
        /// <summary>
        /// The kind is ignored in this stub, so the button keeps no Kind, unlike DevExpress, where
        /// this constructor sets the button's Kind.
        /// </summary>
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons)
            {
                Add(b);
            }
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
            : this(value, description, true)
        {
        }

        /// <summary>
        /// The value argument is dropped in this stub and the item has no Value, unlike DevExpress,
        /// which keeps it as the item's Value.
        /// </summary>
        public RadioGroupItem(object value, string description, bool enabled)
        {
            Description = description;
            Enabled = enabled;
        }

        internal string Description { get; private set; }
        internal bool Enabled { get; private set; }
    }

    /// <summary>Item list that tells its owner when it changes (base of the item collections here).</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler CollectionChanged;

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                base.InsertItem(Count, item);
            }
            OnCollectionChanged();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnCollectionChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnCollectionChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnCollectionChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnCollectionChanged();
        }

        private void OnCollectionChanged()
        {
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
    }

    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
    }
}
