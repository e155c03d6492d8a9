// Stand-in: the editor's text snapshot over a plain string, in place of Visual Studio's text
// buffer, so that the tagger runs without Visual Studio. Only what the tagger and SnapshotSpan
// call does real work; the other members throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Utilities;

namespace DradaVia.SourceLinks
{
    public sealed class HwStringSnapshot : ITextSnapshot
    {
        private readonly string _text;

        public HwStringSnapshot(string text)
        {
            _text = text;
        }

        public int Length => _text.Length;

        public string GetText(Span span) => _text.Substring(span.Start, span.Length);

        /// <summary>
        /// GetText(int, int), GetText() and the indexer throw in this stub, whereas Visual Studio's
        /// snapshot returns the text or character. Only Length and GetText(Span) work.
        /// </summary>
        public string GetText(int startIndex, int length) => throw new NotSupportedException();
        public string GetText() => throw new NotSupportedException();
        public char this[int position] => throw new NotSupportedException();
        public ITextBuffer TextBuffer => throw new NotSupportedException();
        public IContentType ContentType => throw new NotSupportedException();
        public ITextVersion Version => throw new NotSupportedException();
        /// <summary>
        /// LineCount and the line lookups below throw here, unlike Visual Studio's snapshot, which
        /// numbers its lines.
        /// </summary>
        public int LineCount => throw new NotSupportedException();
        public IEnumerable<ITextSnapshotLine> Lines => throw new NotSupportedException();
        public char[] ToCharArray(int startIndex, int length) => throw new NotSupportedException();
        public void CopyTo(int sourceIndex, char[] destination, int destinationIndex, int count) => throw new NotSupportedException();
        public ITrackingPoint CreateTrackingPoint(int position, PointTrackingMode trackingMode) => throw new NotSupportedException();
        public ITrackingPoint CreateTrackingPoint(int position, PointTrackingMode trackingMode, TrackingFidelityMode trackingFidelity) => throw new NotSupportedException();
        public ITrackingSpan CreateTrackingSpan(Span span, SpanTrackingMode trackingMode) => throw new NotSupportedException();
        public ITrackingSpan CreateTrackingSpan(Span span, SpanTrackingMode trackingMode, TrackingFidelityMode trackingFidelity) => throw new NotSupportedException();
        public ITrackingSpan CreateTrackingSpan(int start, int length, SpanTrackingMode trackingMode) => throw new NotSupportedException();
        public ITrackingSpan CreateTrackingSpan(int start, int length, SpanTrackingMode trackingMode, TrackingFidelityMode trackingFidelity) => throw new NotSupportedException();
        public ITextSnapshotLine GetLineFromLineNumber(int lineNumber) => throw new NotSupportedException();
        public ITextSnapshotLine GetLineFromPosition(int position) => throw new NotSupportedException();
        public int GetLineNumberFromPosition(int position) => throw new NotSupportedException();
        public void Write(TextWriter writer, Span span) => throw new NotSupportedException();
        public void Write(TextWriter writer) => throw new NotSupportedException();
    }
}
