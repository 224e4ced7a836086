/*
 * Bind splits the path and subscribes to each notifying object along it, then reads the value into
 * the control. The control's owner calls Write when the user edits it. While Run is setting either
 * side, _updating blocks the echo back. Bindings are also polled on Application.Idle through a
 * per-thread set. Disposing the control detaches the binding from its sources and from that set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Controls
{
    /// <summary>
    /// The binding and blinky behind every <see cref="IBindableControl"/>: reads a property path of the
    /// data object into the control (on bind and whenever an object on the path raises PropertyChanged)
    /// and writes the control's value back, converted to the property's type, when it changes.
    /// </summary>
    public class ControlBinding
    {
        /// <summary>
        /// The icons are built once per type, shrunk to 16x16 pixels, and shared by every binding.
        /// </summary>
        private static readonly Icon ErrorIcon = SmallIcon(SystemIcons.Error);
        private static readonly Icon WarningIcon = SmallIcon(SystemIcons.Warning);
        private static readonly Icon InformationIcon = SmallIcon(SystemIcons.Information);

        private readonly Control _control;
        private readonly Func<object> _getValue;
        private readonly Action<object> _setValue;
        /// <summary>
        /// The notifying objects this binding is attached to, kept so that Unsubscribe detaches
        /// exactly these.
        /// </summary>
        private readonly List<INotifyPropertyChanged> _sources = new List<INotifyPropertyChanged>();
        private object _dataSource;
        private string[] _path;
        /// <summary>
        /// True only while Run sets the control or the property. Write and OnSourcePropertyChanged
        /// return early in that window, so a value passed one way is not sent straight back.
        /// </summary>
        private bool _updating;
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Each UI thread gets its own set. The first Bind on a thread creates it and attaches that
        /// thread's one Idle handler.
        /// </summary>
        [ThreadStatic]
        private static HashSet<ControlBinding> _bound;

        public ControlBinding(Control control, Func<object> getValue, Action<object> setValue)
        {
            _control = control;
            _getValue = getValue;
            _setValue = setValue;
            // Without this, the source events and the static set would keep holding the binding
            // after its control is gone.
            control.Disposed += (s, e) =>
            {
                Unsubscribe();
                _errorProvider?.Dispose();
                _bound?.Remove(this);
            };
        }

        public string BlinkyMessage { get; private set; }

        /// <summary>
        /// Returns false and keeps any earlier binding when the source is null, the path is empty,
        /// or the first name is not a property of the source. Only that first name is checked here.
        /// For "Card.Address.City", a missing Address later makes Owner return null, and then Read
        /// and Write do nothing.
        /// </summary>
        public bool Bind(object dataSource, string path)
        {
            if (dataSource == null || string.IsNullOrEmpty(path))
            {
                return false;
            }
            var names = path.Split('.');
            if (FindProperty(dataSource, names[0]) == null)
            {
                return false;
            }
            Unsubscribe();
            _dataSource = dataSource;
            _path = names;
            Subscribe();
            Read();
            if (_bound == null)
            {
                var bound = _bound = new HashSet<ControlBinding>();
                // The handler holds the set itself rather than the field, and it iterates over a
                // copy so the set can change during the pass.
                Application.Idle += (s, e) => bound.ToList().ForEach(b => b.ReadIfStale());
            }
            _bound.Add(this);
            return true;
        }

        /// <summary>
        /// Facade properties set by code (not through a control) announce nothing, so once the input has been handled,
        /// a control that no longer shows the value (text, number, date, code) it is bound to reads it again, unless the user is in it.
        /// </summary>
        private void ReadIfStale()
        {
            // Skips controls on another thread, hidden controls, and the control the user is in,
            // so typing is never overwritten.
            var owner = !_control.InvokeRequired && _control.Visible && !_control.ContainsFocus ? Owner() : null;
            var property = owner == null ? null : FindProperty(owner, _path[_path.Length - 1]);
            var value = property?.GetValue(owner);
            object shown;
            // Only strings and value types are compared, and the control reads again only when
            // both the values and their string forms differ. Example: code sets an int property to
            // 7 while the box shows "5". "5" converts to 5, which differs from 7, so Read shows 7.
            // Text such as "x" does not convert, and the box is left alone.
            if (property != null && (property.PropertyType == typeof(string) || property.PropertyType.IsValueType) && TryConvert(property.PropertyType, out shown)
                && !Equals(shown, value) && Convert.ToString(shown) != Convert.ToString(value))
            {
                Read();
            }
        }

        public void Read()
        {
            var owner = Owner();
            var property = owner == null ? null : FindProperty(owner, _path[_path.Length - 1]);
            if (property != null)
            {
                // Run stops the control's own change events during _setValue from writing the
                // value back.
                Run(() => _setValue(property.GetValue(owner)));
            }
        }

        public void Write()
        {
            if (_updating)
            {
                return;
            }
            var owner = Owner();
            var property = owner == null ? null : FindProperty(owner, _path[_path.Length - 1]);
            // Broken paths and read-only properties are ignored without any message.
            if (property == null || property.IsReadOnly)
            {
                return;
            }
            object value;
            // The value is written only if it converts and differs from the current one, so
            // unchanged or unparsable input leaves the property as it is and raises nothing.
            if (TryConvert(property.PropertyType, out value) && !Equals(value, property.GetValue(owner)))
            {
                Run(() => property.SetValue(owner, value));
            }
        }

        public void SetBlinky(string message, Severity severity)
        {
            if (_errorProvider == null)
            {
                _errorProvider = new ErrorProvider();
            }
            // Error gets the error icon and Warning the warning icon; any other severity gets the
            // information icon.
            _errorProvider.Icon = severity == Severity.Error ? ErrorIcon
                : severity == Severity.Warning ? WarningIcon : InformationIcon;
            BlinkyMessage = message;
            _errorProvider.SetError(_control, message);
        }

        public void ClearBlinky()
        {
            BlinkyMessage = null;
            // The provider exists only after SetBlinky. Setting an empty message removes the icon.
            _errorProvider?.SetError(_control, string.Empty);
        }

        /// <summary>The control's value as <paramref name="type"/>; false when it does not convert.</summary>
        private bool TryConvert(Type type, out object value)
        {
            try
            {
                value = ConvertTo(_getValue(), type);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                value = null;
                return false;
            }
        }

        /// <summary>Converts a control value to <paramref name="type"/> (string, numbers, DateTime?, bool, enums from names or indexes).</summary>
        private static object ConvertTo(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            // Null, DBNull, and empty text for a non-string target all become the default. "" goes
            // to 0 for int and to null for int? or any reference type. A string target keeps "".
            if (value == null || value == DBNull.Value || (value as string == string.Empty && target != typeof(string)))
            {
                return target == type && type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                // Names are matched case-sensitively. Numbers become the member with that
                // underlying value, not the member at that position.
                return value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, value);
            }
            if (target == typeof(string))
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            // Conversion follows the user's culture for separators. Text that fails throws
            // FormatException, which TryConvert turns into false.
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        private static Icon SmallIcon(Icon icon)
        {
            using (var bitmap = new Bitmap(icon.ToBitmap(), 16, 16))
            {
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }

        /// <summary>Through TypeDescriptor, so that facades announce the values written (UIObject.OnUIPropertyChanged).</summary>
        private static PropertyDescriptor FindProperty(object target, string name)
        {
            // Names are matched case-sensitively.
            return TypeDescriptor.GetProperties(target).Find(name, false);
        }

        /// <summary>The object holding the last property of the path, or null when the path is broken.</summary>
        private object Owner()
        {
            if (_path == null)
            {
                return null;
            }
            var current = _dataSource;
            // Walks every name except the last. For "Card.Address.City" it returns the Address
            // object, and it stops with null at the first null along the way.
            for (var i = 0; i < _path.Length - 1 && current != null; i++)
            {
                current = FindProperty(current, _path[i])?.GetValue(current);
            }
            return current;
        }

        private void Run(Action action)
        {
            _updating = true;
            try
            {
                action();
            }
            finally
            {
                _updating = false;
            }
        }

        private void Subscribe()
        {
            var current = _dataSource;
            // For "A.B" this attaches to the source and to the value of A, the objects whose
            // properties the path reads. The value of B itself is not watched.
            for (var i = 0; i < _path.Length && current != null; i++)
            {
                var notifying = current as INotifyPropertyChanged;
                if (notifying != null)
                {
                    notifying.PropertyChanged += OnSourcePropertyChanged;
                    _sources.Add(notifying);
                }
                current = i < _path.Length - 1 ? FindProperty(current, _path[i])?.GetValue(current) : null;
            }
        }

        private void Unsubscribe()
        {
            _sources.ForEach(s => s.PropertyChanged -= OnSourcePropertyChanged);
            _sources.Clear();
        }

        private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts to an empty name, which means everything changed, or to any name that appears
            // anywhere in the path, whichever object raised it. It then attaches again, because an
            // object in the middle of the path may have been replaced.
            if (_updating || !(string.IsNullOrEmpty(e.PropertyName) || Array.IndexOf(_path, e.PropertyName) >= 0))
            {
                return;
            }
            Unsubscribe();
            Subscribe();
            Read();
        }
    }
}
