using ActiproSoftware.Windows.Controls.SyntaxEditor;
using Editor.Common.SyntaxLanguages.NC;
using Editor.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Interaction logic for SharedSyntaxEditorScrollBar.xaml
    /// </summary>
    public partial class SharedSyntaxEditorScrollBar : UserControl
    {
        /// <summary>
        /// One entry per editor, index-aligned with syntaxEditors; the extra pixels requested past
        /// the bottom of that editor's document.
        /// </summary>
        private List<double> bottomScrollGaps;
        /// <summary>
        /// Last observed top line and offset per editor, used to skip layout events that did not
        /// move the view.
        /// </summary>
        private List<EditorViewScrollState> scrollPositions;
        private List<SyntaxEditor> syntaxEditors;
        /// <summary>
        /// Set while this control scrolls the editors itself, so the layout events that scrolling
        /// raises are not fed back into the scroll bar.
        /// </summary>
        private bool ignoreEvents;
        /// <summary>
        /// The editor the user is scrolling directly; it already sits at the right place, so the
        /// scroll bar's change is not applied to it again.
        /// </summary>
        private SyntaxEditor ignoreWhenScrolling;

        public SharedSyntaxEditorScrollBar()
        {
            InitializeComponent();

            // Stays collapsed until at least one editor is assigned.
            Visibility = Visibility.Collapsed;

            ScrollBar.ValueChanged += OnScrollBarValueChanged;
        }

        /// <summary>The syntax editors to be scrolled.</summary>
        public static readonly DependencyProperty SyntaxEditorsProperty = DependencyProperty.Register(
            nameof(SyntaxEditors),
            typeof(IReadOnlyCollection<SyntaxEditor>),
            typeof(SharedSyntaxEditorScrollBar),
            new FrameworkPropertyMetadata(OnSyntaxEditorsChanged));

        public IReadOnlyCollection<SyntaxEditor> SyntaxEditors
        {
            get => (IReadOnlyCollection<SyntaxEditor>)GetValue(SyntaxEditorsProperty);
            set => SetValue(SyntaxEditorsProperty, value);
        }

        private static void OnSyntaxEditorsChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            SharedSyntaxEditorScrollBar owner = (SharedSyntaxEditorScrollBar)sender;

            // Cleared before the old editors are released so no handler uses lists sized for the
            // old set.
            owner.bottomScrollGaps = null;
            owner.scrollPositions = null;

            // Gives the previous editors back their own splitting and scroll bar and detaches the
            // layout handler, so they no longer drive this scroll bar.
            owner.syntaxEditors?.ForEach(syntaxEditor =>
            {
                syntaxEditor.CanSplitVertically = true;
                syntaxEditor.CanSplitHorizontally = true;
                syntaxEditor.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
                syntaxEditor.ActiveView.TextAreaLayout -= owner.OnSyntaxEditorViewTextAreaLayout;
            });

            // A null or empty collection hides the control and leaves syntaxEditors pointing at
            // the released editors.
            if (e.NewValue is IReadOnlyCollection<SyntaxEditor> newEditors && newEditors.Count > 0)
            {
                // Copied into a list so IndexOf and indexing line up with the gap and position
                // lists.
                owner.syntaxEditors = new List<SyntaxEditor>(newEditors);
                owner.syntaxEditors.ForEach(syntaxEditor =>
                {
                    // Splitting would create extra views that this control does not track, and
                    // each editor's own scroll bar is hidden in favour of the shared one.
                    syntaxEditor.CanSplitVertically = false;
                    syntaxEditor.CanSplitHorizontally = false;
                    syntaxEditor.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                    syntaxEditor.ActiveView.TextAreaLayout += owner.OnSyntaxEditorViewTextAreaLayout;
                });

                owner.bottomScrollGaps = Enumerable.Repeat(0d, newEditors.Count).ToList();
                // EditorViewScrollState is a struct, so each entry is an independent default
                // value; the first layout event of any editor will differ from it.
                owner.scrollPositions = Enumerable.Repeat(new EditorViewScrollState(), newEditors.Count).ToList();

                // Needs the handlers and lists above in place.
                owner.UpdateScrollBarMaximum();

                owner.Visibility = Visibility.Visible;
            }
            else
            {
                owner.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Scroll bar values are aligned lines, so a change from 10 to 12.5 moves each editor 2.5
        /// of its own line heights, e.g. 2.5 x 16 = 40 pixels.
        /// </summary>
        private void OnScrollBarValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Only the delta is used, so every editor moves by the same number of lines from
            // wherever it is.
            double scrollAmount = e.NewValue - e.OldValue;
            ignoreEvents = true;
            try
            {
                for (int i = 0; i < syntaxEditors.Count; ++i)
                {
                    SyntaxEditor syntaxEditor = syntaxEditors[i];

                    // While the user is scrolling one syntax editor, all of the others should ignore
                    // their scroll changes.
                    if (syntaxEditor != ignoreWhenScrolling)
                    {
                        // First, scroll the view the requested number of pixels. Since the view itself
                        // only scrolls an integral number of lines, we will get to the proper location
                        // by scrolling either partially, a full line, or multiple lines at a time. The
                        // gap that we get when we end up in between lines is stored in bottomScrollGaps.

                        // Users expect the line heights for all of the files to look the same, but there
                        // could be differences with inline level changes or tags. Use the current visible
                        // line for this one editor's line height and use it along with the actual scroll
                        // amount to determine how much this SyntaxEditor will be scrolled.
                        double lineHeight = syntaxEditor.ActiveView.CurrentViewLine.Bounds.Height;
                        // Magnitude only; the direction is applied with Math.Sign when the view is
                        // scrolled.
                        double pixelsToScroll = Math.Abs(scrollAmount * lineHeight);

                        // When scrolling up, first consume the gap remaining at the bottom.
                        if (scrollAmount < 0)
                        {
                            // Consume the gap. If we need more, then pixelsToScroll will be greater than 0
                            // and more scrolling will occur.
                            double consume = Math.Min(pixelsToScroll, bottomScrollGaps[i]);
                            pixelsToScroll -= consume;
                            bottomScrollGaps[i] -= consume;
                        }

                        // By doing the rounding now, we can continue to incorporate floating point errors
                        // until we fully scroll to the destination.
                        double requestedScroll = Math.Round(pixelsToScroll);

                        // Scrolling is a little different depending on which direction we need to go.
                        bool scrollDown = scrollAmount > 0;

                        // Set the scrolling off-screen line that we compare to before scrolling so that
                        // even if the last line is only partially visible, we will scroll and detect the
                        // top line is the last line.
                        IEditorViewLine lastVisibleLine = syntaxEditor.ActiveView.VisibleViewLines.Last();
                        // Screen position of the last line before the step that made it visible;
                        // used below to measure how far the view actually moved.
                        double lastScreenY = lastVisibleLine.Bounds.Y;
                        double lastRequestedScroll = requestedScroll;

                        // If there's anything to scroll, do it.
                        while (requestedScroll > 0)
                        {
                            // Scroll at most one line height per step. When scrolling down, this lets us
                            // detect the step at which the last line of the file becomes visible.
                            double pixelsThisStep = Math.Min(requestedScroll, lineHeight);
                            syntaxEditor.ActiveView.Scroller.ScrollVerticallyByPixels(pixelsThisStep * Math.Sign(scrollAmount));
                            requestedScroll -= pixelsThisStep;

                            // Keeps tracking until the last line of the file appears, so
                            // lastRequestedScroll is the amount still wanted when the view reached
                            // its end.
                            if (scrollDown && !lastVisibleLine.IsLastLine)
                            {
                                lastVisibleLine = syntaxEditor.ActiveView.VisibleViewLines.Last();
                                lastScreenY = lastVisibleLine.Bounds.Y;
                                lastRequestedScroll = requestedScroll;
                            }
                        }

                        if (scrollDown)
                        {
                            // Once the last line is visible, the view cannot scroll any further. The part of
                            // the requested scroll that did not move the last line on the screen is added
                            // to the gap at the bottom.
                            if (lastVisibleLine.IsLastLine)
                            {
                                double bottomScreenY = lastVisibleLine.Bounds.Y;
                                double screenPixelsMoved = lastScreenY - bottomScreenY;

                                // For example, 40 pixels still wanted but the last line only moved
                                // 10, so 30 pixels are kept as gap and consumed first when
                                // scrolling back up.
                                double requestedGap = lastRequestedScroll - screenPixelsMoved;

                                bottomScrollGaps[i] += requestedGap;
                            }
                        }
                    }
                }
            }
            finally
            {
                ignoreEvents = false;
            }
        }

        /// <summary>
        /// Raised both by this control's own scrolling, which is ignored, and by the user scrolling
        /// or resizing an editor.
        /// </summary>
        private void OnSyntaxEditorViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e)
        {
            if (ignoreEvents)
            {
                return;
            }

            // Whenever the text area layout changes, we need to update the scroll bar,
            // since the maximum scrollable position relies on the size of the text area.
            UpdateScrollBarMaximum();

            // Now, check to see which syntax editor's scroll position changed.
            int syntaxEditorIndex = syntaxEditors.IndexOf(e.View.SyntaxEditor);

            // We want to update the scroll bar to reflect the change in the syntax editor.
            // It can be set from our own scrolling, but if there's a size change then we need
            // to account for it changing the position of the top line.
            ITextViewLine topLine = e.View.VisibleViewLines.First();
            var state = new EditorViewScrollState(topLine);
            // Layout events also occur without scrolling; an unchanged top line needs no scroll
            // bar update.
            if (state.Equals(scrollPositions[syntaxEditorIndex]))
            {
                // No change, ignore the op.
                return;
            }

            scrollPositions[syntaxEditorIndex] = state;
            // The user moved this editor directly, so any gap left past its bottom no longer
            // applies.
            bottomScrollGaps[syntaxEditorIndex] = 0;

            // Setting the scroll bar raises ValueChanged, which scrolls the other editors to match
            // but leaves this one as it is.
            ignoreWhenScrolling = e.View.SyntaxEditor;
            try
            {
                // The scroll bar works in aligned lines, so convert the current syntax editor
                // position to the line that an aligned file would show at the top.
                IAlignedLineMapper lineMapper = (IAlignedLineMapper)e.View.Properties["SyncPointIntraLineTagger_LineMapper"];
                // Partly scrolled top line: a line 16 high at Y = -8 gives -0.5, so line 10 yields
                // a value of 10.5.
                double lineProgress = topLine.Bounds.Y / topLine.Bounds.Height;
                // DisplayLineNumber is 1-based while the mapper takes a 0-based line.
                int alignedLine = lineMapper.LineToAlignedLine(topLine.DisplayLineNumber - 1);

                ScrollBar.SetValueWithNoRounding(alignedLine - lineProgress);
            }
            finally
            {
                ignoreWhenScrolling = null;
            }
        }

        /// <summary>
        /// Uses SyntaxEditors, so it must not run while that property is null or empty.
        /// </summary>
        private void UpdateScrollBarMaximum()
        {
            // If we want to see what the bottom of all the files are we need to account for the differences in
            // the number of visible lines based on how tall the lines are and how much the user has zoomed them
            // in or out. Use the file with the most aligned lines and the number of lines that fit into
            // its text view when zoomed.
            var maxLineInfo = SyntaxEditors
                .Select(syntaxEditor => new
                {
                    AdjustedLineCount = 
                        ((IAlignedLineMapper)syntaxEditor.ActiveView.Properties["SyncPointIntraLineTagger_LineMapper"])
                        .LineToAlignedLine(syntaxEditor.Document.CurrentSnapshot.Lines.Count - 1) + 1,
                    MaxVisibleLines =
                        syntaxEditor.ActiveView.TextAreaViewportBounds.Height /
                        (syntaxEditor.ActiveView.CurrentViewLine.Bounds.Height * syntaxEditor.ZoomLevel),
                })
                .OrderByDescending(info => info.AdjustedLineCount)
                .First();

            // For example 500 aligned lines with 40 visible gives a maximum of 460, so the top at
            // 460 shows the last line at the bottom.
            ScrollBar.Maximum = maxLineInfo.AdjustedLineCount - maxLineInfo.MaxVisibleLines;

            // The check if we are scrolled to the bottom uses the ViewportMaximum which is the Maximum
            // plus the ViewportSize. So to make the scroll bar react when the bottom would have been
            // reached in a file with even viewport heights, this needs to be set now.
            ScrollBar.ViewportSize = maxLineInfo.MaxVisibleLines;
        }

        /// <summary>
        /// Identifies a scroll position by top line number and that line's pixel offset; both must
        /// match for two states to be equal.
        /// </summary>
        private struct EditorViewScrollState : IEquatable<EditorViewScrollState>
        {
            public EditorViewScrollState(ITextViewLine firstVisibleLine)
            {
                FirstVisibleLine = firstVisibleLine.DisplayLineNumber;
                FirstVisibleLineY = firstVisibleLine.Bounds.Y;
            }

            private int FirstVisibleLine { get; }
            private double FirstVisibleLineY { get; }

            public bool Equals(EditorViewScrollState other)
                => FirstVisibleLine == other.FirstVisibleLine &&
                   FirstVisibleLineY.Equals(other.FirstVisibleLineY);

            public override bool Equals(object obj) => obj is EditorViewScrollState other && Equals(other);

            public override int GetHashCode()
            {
                unchecked
                {
                    // unchecked lets the multiplication wrap instead of throwing under checked
                    // arithmetic.
                    return (FirstVisibleLine * 397) ^ FirstVisibleLineY.GetHashCode();
                }
            }
        }
    }
}
