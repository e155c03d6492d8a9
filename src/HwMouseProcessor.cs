/*
 * Handles mouse input over an editor text view so that marker tags act as links. A double left
 * click on a tagged span opens that tag's link, and hovering over one shows its tooltip. The
 * tooltip is shown as plain text, or as a styled FlowDocument when the text is XAML. Both the
 * click and the hover go through GetTagSpanUnderMouse, which turns the mouse position into a
 * buffer position and returns the first tag on that line whose span contains it. The tag
 * aggregator is shared state: it is disposed and set to null when the view closes, after which
 * every lookup returns null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text;
using System.Windows.Media.Effects;
using Microsoft.VisualStudio.Text.Formatting;
using Microsoft.VisualStudio.Text.Tagging;

namespace DradaVia.SourceLinks
{
	internal sealed class HwMouseProcessor : MouseProcessorBase
	{
		private readonly IWpfTextView _textView;
		private ITagAggregator<HwTextMarkerTag> _tagAggregator;
		private readonly IToolTipProvider _toolTipProvider;

		public HwMouseProcessor(IWpfTextView textView, ITagAggregator<HwTextMarkerTag> tagAggregator, IToolTipProvider toolTipProvider)
		{
            _textView = textView;
			_tagAggregator = tagAggregator;
			_toolTipProvider = toolTipProvider;

			// The hover subscription is paired with the Closed subscription, and both are removed
			// in OnTextViewClosed.
			textView.MouseHover += OnTextViewMouseHover;
			textView.Closed += OnTextViewClosed;
		}

		public override void PreprocessMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			// Only a press with a click count of 2 is checked, so single clicks always fall
			// through to the base processor.
			if (e.ButtonState == MouseButtonState.Pressed && e.ClickCount == 2)
			{
				IMappingTagSpan<HwTextMarkerTag> tagSpan = GetTagSpanUnderMouse();

				if (tagSpan != null)
				{
					HwTextMarkerTag markerTag = tagSpan.Tag;
					markerTag.OpenLink();
					// Marking the event handled keeps later mouse processors from also acting on
					// this double click.
					e.Handled = true;
					return;
				}
			}

			base.PreprocessMouseLeftButtonDown(e);
		}

		Point RelativeToView(Point position)
		{
			// Mouse.GetPosition gives coordinates relative to the visible element, and adding the
			// viewport offsets converts them to the view's text coordinates used by TextViewLines.
			// For example, mouse (10, 20) with ViewportLeft 50 and ViewportTop 300 gives (60,
			// 320).
			return new Point(position.X + _textView.ViewportLeft, position.Y + _textView.ViewportTop);
		}

		private IMappingTagSpan<HwTextMarkerTag> GetTagSpanUnderMouse()
		{
			// Returns null while the view is closed, has no laid-out lines or is hidden, so hover
			// and click do nothing then.
			if (_textView.IsClosed || (_textView.TextViewLines == null) || !_textView.VisualElement.IsVisible)
				return null;

			// This guard is needed to avoid a crash when closing VS, or solution.
			if (_tagAggregator == null)
				return null;

			var pos = RelativeToView(Mouse.GetPosition(_textView.VisualElement));
			var line = _textView.TextViewLines.GetTextViewLineContainingYCoordinate(pos.Y);

			if (line == null)
				return null;

			var bufferPosition = line.GetBufferPositionFromXCoordinate(pos.X);

			if (bufferPosition == null)
				return null;

			// Only tags on the line under the mouse are queried, and the first whose span contains
			// the position is returned.
			foreach (IMappingTagSpan<HwTextMarkerTag> tagSpan in _tagAggregator.GetTags(line.ExtentAsMappingSpan))
			{
				var normalizedSpanCollection = tagSpan.Span.GetSpans(_textView.TextSnapshot);
				if (normalizedSpanCollection.Count > 0)
				{
					// Only the first mapped span is tested, so a tag that maps to several pieces
					// in the snapshot matches only in its first piece.
					if (normalizedSpanCollection[0].Contains(bufferPosition.Value))
						return tagSpan;
				}
			}
			return null;
		}

		// On Textview closed: stop listening to events, release _tagAggregator instance.
		// Note: As TextView Property may be accessed upon OnTextViewClosed events, we should take care of releasing the instance at the end of the call.
		private void OnTextViewClosed(object sender, EventArgs args)
		{
			_textView.Closed -= OnTextViewClosed;
			_textView.MouseHover -= OnTextViewMouseHover;
			if (_tagAggregator != null)
			{
				_tagAggregator.Dispose();
				_tagAggregator = null;
			}
		}

		private void OnTextViewMouseHover(object sender, MouseHoverEventArgs e)
		{
			IMappingTagSpan<HwTextMarkerTag> tagSpan = GetTagSpanUnderMouse();
			if (tagSpan == null)
				return;

			HwTextMarkerTag markerTag = tagSpan.Tag;
			string toolTip = markerTag.ToolTip;

			if (string.IsNullOrEmpty(toolTip))
				return;

			// Text starting exactly with "<FlowDocument" is treated as XAML, and if it fails to
			// parse nothing is shown rather than the raw text.
			if (toolTip.IndexOf("<FlowDocument") == 0)
			{
				object flowDocViewer = GetFlowDocViewer(toolTip);

				if (flowDocViewer != null)
				{
					DisplayTooltip(flowDocViewer, e);
				}
			}
			else
			{
				DisplayTooltip(toolTip, e);
			}
		}

		private FlowDocumentScrollViewer GetFlowDocViewer(string flowDocText)
		{
			System.Windows.Documents.FlowDocument doc;

			try
			{
				// A parse error, or a root that is not a FlowDocument (the cast throws), makes the
				// method return null.
				doc = (System.Windows.Documents.FlowDocument)System.Windows.Markup.XamlReader.Parse(flowDocText);
			}
			catch (Exception)
			{
				return null;
			}

			// These settings replace whatever padding, font and colours the XAML set, and the
			// viewer reuses the document background so its border area matches.
			doc.PagePadding = new Thickness(7.0);
			doc.FontFamily = new FontFamily("Segoe UI");
			doc.FontSize = 12.0;
			doc.Foreground = new SolidColorBrush(Colors.Black);
			doc.Background = new LinearGradientBrush(Colors.White, Color.FromRgb(228, 229, 240), 90);

			return new FlowDocumentScrollViewer()
			{
				Document = doc,
				VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
				BorderThickness = new Thickness(1),
				BorderBrush = new SolidColorBrush(Colors.Gray),
				Background = doc.Background
			};
		}

		private void DisplayTooltip(object tooltip, MouseHoverEventArgs e)
		{
			// The tooltip is anchored to the single character at the hover position, and
			// edge-exclusive tracking keeps the span from growing when text is typed at its edges.
			var hoverSpan = new Span(e.Position, 1);
			var currentSnapshot = e.View.TextBuffer.CurrentSnapshot;
			var trackingSpan = currentSnapshot.CreateTrackingSpan(hoverSpan, SpanTrackingMode.EdgeExclusive);
			_toolTipProvider.ShowToolTip(trackingSpan, tooltip, PopupStyles.DismissOnMouseLeaveTextOrContent);
		}
	}
}
