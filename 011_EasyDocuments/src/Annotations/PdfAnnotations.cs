using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using DradaTro.Interactive.AcroForm;
using DradaTro.Interactive.Action;
using DradaTro.Interactive.Annotation;

namespace EasyDocuments
{
    /// <summary>
    /// A markup annotation of the PDF page (highlight, lines, note, free text, watermark), drawn
    /// over the page at the document's AnnotationOpacity.
    /// </summary>
    public abstract class EasyAnnoMarkup : EasyAnnoElement, IEasyPdfAnnotation
    {
        public CAnnotationWrap pdfAnnotation { get; internal set; }

        /// <summary>Draws the annotation: points are its PDF points on the annotation (page units, from its top left).</summary>
        internal abstract void Draw(PointCollection points, Color color, string contents);
    }

    public class EasyAnnoHighLight : EasyAnnoMarkup
    {
        // Quad points come four to a highlighted run: upper left, upper right, lower left, lower right.
        internal override void Draw(PointCollection points, Color color, string contents)
        {
            StreamGeometry quads = new StreamGeometry();
            using (StreamGeometryContext g = quads.Open())
            {
                for (int i = 0; points != null && i + 3 < points.Count; i += 4)
                {
                    g.BeginFigure(points[i], true, true);
                    g.PolyLineTo(new[] { points[i + 1], points[i + 3], points[i + 2] }, false, false);
                }
            }
            Child = new Path { Data = quads, Fill = new SolidColorBrush(color) };
        }
    }

    public class EasyAnnoPolyLine : EasyAnnoMarkup
    {
        internal override void Draw(PointCollection points, Color color, string contents)
        {
            Child = new Canvas { Children = { new Polyline { Points = points, Stroke = new SolidColorBrush(color), StrokeThickness = 2 } } };
        }
    }

    public class EasyAnnoPolygon : EasyAnnoMarkup
    {
        internal override void Draw(PointCollection points, Color color, string contents)
        {
            Child = new Canvas { Children = { new Polygon { Points = points, Stroke = new SolidColorBrush(color), StrokeThickness = 2 } } };
        }
    }

    /// <summary>A PDF note: its icon, which opens into the note's text when pressed and closes again.</summary>
    public class EasyAnnoPopup : EasyAnnoMarkup
    {
        private Size _icon;

        public string Contents { get; set; }

        internal bool IsOpen
        {
            get { return Child is TextBlock; }
        }

        internal override void Draw(PointCollection points, Color color, string contents)
        {
            Contents = contents;
            _icon = new Size(Width, Height);
            Background = new SolidColorBrush(color.A == 0 ? Colors.Khaki : color);
            Toggle();
        }

        internal void Toggle()
        {
            if (IsOpen || string.IsNullOrEmpty(Contents))
            {
                Width = _icon.Width;
                Height = _icon.Height;
                Child = new TextBlock { Text = "\u270E", FontSize = Math.Max(8, _icon.Height * 0.7), HorizontalAlignment = HorizontalAlignment.Center };
            }
            else
            {
                Width = Math.Max(_icon.Width, 200);
                Height = double.NaN;
                Child = new TextBlock { Text = Contents, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(4) };
            }
        }
    }

    /// <summary>A PDF free-text annotation: its text in FreeTextBlock.</summary>
    public class EasyAnnoHtmlFreeText : EasyAnnoMarkup
    {
        public TextBlock FreeTextBlock
        {
            get { return Child as TextBlock; }
        }

        internal override void Draw(PointCollection points, Color color, string contents)
        {
            Child = new TextBlock { Text = contents ?? "", Foreground = new SolidColorBrush(color), TextWrapping = TextWrapping.Wrap, FontSize = 16 };
        }
    }

    /// <summary>A PDF watermark: its text laid faintly across the annotation.</summary>
    public class EasyAnnoWatermark : EasyAnnoMarkup
    {
        internal override void Draw(PointCollection points, Color color, string contents)
        {
            Child = new Viewbox { Child = new TextBlock { Text = contents ?? "", Foreground = new SolidColorBrush(color), Opacity = 0.4 } };
        }
    }

    /// <summary>
    /// A form field of the PDF (pdfAnnotation, the field's CFieldWrap). HiClass binds it with
    /// SetField and runs its actions (GetAction, GetAdditionalAction) on the mouse; it shows its
    /// value and writes changes back into the field.
    /// </summary>
    public abstract class EasyAnnoWidget : EasyAnnoElement, IEasyPdfAnnotation
    {
        private static readonly Brush s_normal = EasyAnno.Frozen(Color.FromArgb(0x30, 0xC8, 0xDC, 0xFF));
        private static readonly Brush s_rollover = EasyAnno.Frozen(Color.FromArgb(0x70, 0x96, 0xB4, 0xFF));

        protected EasyAnnoWidget()
        {
            Background = s_normal;
            BorderBrush = Brushes.SteelBlue;
            BorderThickness = new Thickness(1);
        }

        public CAnnotationWrap pdfAnnotation { get; internal set; }

        /// <summary>Raised when the widget is moved or resized on its page.</summary>
        public event EventHandler OnChangePosition;

        protected CFieldWrap Field
        {
            get { return pdfAnnotation as CFieldWrap; }
        }

        internal void raise_ChangePosition()
        {
            OnChangePosition?.Invoke(this, EventArgs.Empty);
        }

        public string GetFieldName()
        {
            return Field?.GetFieldName();
        }

        public CActionWrap GetAction()
        {
            return pdfAnnotation?.GetAction();
        }

        public CActionWrap GetAdditionalAction(ETADDActionTypeWrap type)
        {
            return pdfAnnotation?.GetAdditionalAction(type);
        }

        public BitmapSource GetPrintBitmapSource()
        {
            return EasyAnno.Capture(this);
        }

        public void ChangeToNormalBg()
        {
            Background = s_normal;
        }

        public void ChangeToRolloverBg()
        {
            Background = s_rollover;
        }

        protected static TextBlock Label(string text)
        {
            return new TextBlock
            {
                Text = text ?? "",
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis
            };
        }
    }

    public class EasyAnnoWidgetButton : EasyAnnoWidget
    {
        public void SetField(CPushButtonFieldWrap field)
        {
            Child = Label(field?.GetCaption());
        }
    }

    /// <summary>A check box or radio button: on when the field's value is the widget's on state.</summary>
    public abstract class EasyAnnoWidgetToggle : EasyAnnoWidget
    {
        private bool _isOn;

        internal bool IsOn
        {
            get { return _isOn; }
        }

        protected abstract string Mark(bool isOn);

        protected void Bind(CFieldWrap field)
        {
            string value = field?.GetValue();
            string on = field?.GetOnStateName();
            Show(value != null && value != "Off" && (on == null || value == on));
        }

        internal void Show(bool isOn)
        {
            _isOn = isOn;
            Child = Label(Mark(isOn));
        }

        protected void Write(bool isOn)
        {
            Show(isOn);
            Field?.SetValue(isOn ? (Field.GetOnStateName() ?? "Yes") : "Off");
        }
    }

    public class EasyAnnoWidgetCheck : EasyAnnoWidgetToggle
    {
        public void SetField(CCheckBoxFieldWrap field)
        {
            Bind(field);
        }

        public void ToggleValue()
        {
            Write(!IsOn);
        }

        public CActionWrap GetMouseDownAction()
        {
            return GetAdditionalAction(ETADDActionTypeWrap.eADDActionD);
        }

        public CActionWrap GetMouseUpAction()
        {
            return GetAdditionalAction(ETADDActionTypeWrap.eADDActionU);
        }

        protected override string Mark(bool isOn)
        {
            return isOn ? "\u2714" : "";
        }
    }

    /// <summary>A radio button: pressing it turns it on and the page's other buttons of its field off.</summary>
    public class EasyAnnoWidgetRadioButton : EasyAnnoWidgetToggle
    {
        public void SetField(CRadioButtonFieldWrap field)
        {
            Bind(field);
        }

        public void ToggleValue()
        {
            Write(true);
            if (!(Parent is InkPage page))
                return;
            string name = GetFieldName();
            foreach (UIElement child in page.Children)
                if (child != this && child is EasyAnnoWidgetRadioButton other && other.GetFieldName() == name)
                    other.Show(false);
        }

        protected override string Mark(bool isOn)
        {
            return isOn ? "\u25CF" : "\u25CB";
        }
    }

    /// <summary>A list box field: the item pressed (or moved to with the arrow keys) becomes the field's value.</summary>
    public class EasyAnnoWidgetListbox : EasyAnnoWidget
    {
        private readonly StackPanel _items = new StackPanel();
        private string[] _values = new string[0];
        private int _selected = -1;
        private int _pending = -1;

        public EasyAnnoWidgetListbox()
        {
            Focusable = true;
            ClipToBounds = true;
            Child = _items;
        }

        public void SetField(CListBoxFieldWrap field)
        {
            _values = ChoiceOptions.Fill(field, _items);
            _pending = Array.IndexOf(_values, field?.GetValue());
            show(_pending);
        }

        /// <summary>Makes the item last pressed the selected one and the field's value.</summary>
        public void UpdateSelection()
        {
            if (_pending < 0 || _pending >= _values.Length)
                return;
            show(_pending);
            Field?.SetValue(_values[_selected]);
        }

        /// <summary>The selected item's export value as a JavaScript string (event.changeEx); null when none is selected.</summary>
        public string GetChangeExStr()
        {
            if (_selected < 0)
                return null;
            return "\"" + _values[_selected].Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            for (int i = 0; i < _items.Children.Count; i++)
                if (_items.Children[i] == e.OriginalSource)
                    _pending = i;
            Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            int step = e.Key == Key.Down ? 1 : e.Key == Key.Up ? -1 : 0;
            if (step != 0 && _selected + step >= 0 && _selected + step < _values.Length)
            {
                _pending = _selected + step;
                UpdateSelection();
            }
            base.OnKeyDown(e);
        }

        private void show(int index)
        {
            _selected = index;
            for (int i = 0; i < _items.Children.Count; i++)
            {
                TextBlock item = (TextBlock)_items.Children[i];
                item.Background = i == index ? Brushes.SteelBlue : null;
                item.Foreground = i == index ? Brushes.White : Brushes.Black;
            }
        }
    }

    public class EasyAnnoWidgetCombobox : EasyAnnoWidget
    {
        private readonly ComboBox _combo = new ComboBox();
        private string[] _values = new string[0];

        public EasyAnnoWidgetCombobox()
        {
            Child = _combo;
            _combo.SelectionChanged += (s, e) =>
            {
                if (_combo.SelectedIndex >= 0)
                    Field?.SetValue(_values[_combo.SelectedIndex]);
            };
        }

        public void SetField(CComboFieldWrap field)
        {
            StackPanel titles = new StackPanel();
            _values = ChoiceOptions.Fill(field, titles);
            _combo.Items.Clear();
            foreach (TextBlock title in titles.Children)
                _combo.Items.Add(title.Text);
            _combo.SelectedIndex = Array.IndexOf(_values, field?.GetValue());
        }
    }

    public class EasyAnnoWidgetTextbox : EasyAnnoWidget
    {
        private readonly TextBox _text = new TextBox { Background = Brushes.Transparent, BorderThickness = new Thickness(0) };

        public EasyAnnoWidgetTextbox()
        {
            Child = _text;
        }

        public void SetField(CTextBoxFieldWrap field)
        {
            _text.Text = field?.GetValue() ?? "";
            _text.TextChanged += (s, e) => field?.SetValue(_text.Text);
        }
    }

    /// <summary>A signature field: the place the signature goes, named by its field.</summary>
    public class EasyAnnoWidgetSignature : EasyAnnoWidget
    {
        public void SetField(CSignatureFieldWrap field)
        {
            TextBlock name = Label(field?.GetFieldName());
            name.Foreground = Brushes.Gray;
            name.FontStyle = FontStyles.Italic;
            Child = name;
        }
    }

    /// <summary>The items of a choice field.</summary>
    internal static class ChoiceOptions
    {
        /// <summary>Puts one TextBlock per option (its title) in items and returns the options' export values.</summary>
        internal static string[] Fill(CFieldWrap field, StackPanel items)
        {
            items.Children.Clear();
            int count = field == null ? 0 : field.GetOptCount();
            string[] values = new string[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = field.GetOptValue(i) ?? "";
                items.Children.Add(new TextBlock { Text = field.GetOptTitle(i) ?? values[i], Padding = new Thickness(2, 0, 2, 0) });
            }
            return values;
        }
    }
}
