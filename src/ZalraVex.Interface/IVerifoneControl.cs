/*
 * Declares, as an interface, the public surface of a WPF content control: content and template
 * properties, layout and rendering state, focus and pointer capture, routed input events,
 * animation, data binding and dependency-property access. The member names and signatures match
 * those that System.Windows.Controls.ContentControl inherits through Control, FrameworkElement,
 * UIElement, Visual, DependencyObject and DispatcherObject. A class deriving from ContentControl
 * can therefore satisfy most of them with inherited public members. Code holding only this
 * interface can then drive such a control without referencing its concrete class, as long as it
 * calls from the thread that owns the element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZalraVex.Interface
{
    /// <summary>
    /// An implementing type must provide every member declared here, but a WPF element base class
    /// already supplies matching public members, so such an implementation can leave most of them
    /// to inheritance.
    /// </summary>
    public interface IVerifoneControl
    {
        /// <summary>
        /// Tells the XAML serializer whether Content should be written out; a content value that
        /// was never set locally does not need to be saved.
        /// </summary>
        bool ShouldSerializeContent();

        /// <summary>
        /// With no ContentTemplate, a UIElement is shown as it is and any other value is shown as
        /// text from ToString, which ContentStringFormat can shape: a format of N2 turns 12.5 into
        /// 12.50.
        /// </summary>
        object Content { get; set; }
        bool HasContent { get; }
        DataTemplate ContentTemplate { get; set; }
        /// <summary>
        /// When ContentTemplate is set it takes precedence, and the selector is consulted only when
        /// no template is given.
        /// </summary>
        DataTemplateSelector ContentTemplateSelector { get; set; }
        string ContentStringFormat { get; set; }
        Brush BorderBrush { get; set; }
        Thickness BorderThickness { get; set; }
        Brush Background { get; set; }
        Brush Foreground { get; set; }
        FontFamily FontFamily { get; set; }
        double FontSize { get; set; }
        FontStretch FontStretch { get; set; }
        FontStyle FontStyle { get; set; }
        FontWeight FontWeight { get; set; }
        /// <summary>
        /// These place the content inside the element's own box, while HorizontalAlignment and
        /// VerticalAlignment further down place the element inside the slot its parent gives it.
        /// </summary>
        HorizontalAlignment HorizontalContentAlignment { get; set; }
        VerticalAlignment VerticalContentAlignment { get; set; }
        /// <summary>
        /// Tab moves focus in ascending TabIndex order, and only elements with IsTabStop true take
        /// part in that order.
        /// </summary>
        int TabIndex { get; set; }
        bool IsTabStop { get; set; }
        /// <summary>
        /// Padding is space inside the border around the content, while Margin is space outside the
        /// element: with Margin 5 on each side and Width 100, the element claims 110 units of width
        /// from its parent.
        /// </summary>
        Thickness Padding { get; set; }
        /// <summary>
        /// Replacing Template discards the current visual tree; ApplyTemplate builds the new one,
        /// and OnApplyTemplate is the hook that runs once it exists.
        /// </summary>
        ControlTemplate Template { get; set; }
        Style Style { get; set; }
        /// <summary>
        /// When true, the theme style is skipped, so a Template must come from Style or be set
        /// directly, or the control renders nothing.
        /// </summary>
        bool OverridesDefaultStyle { get; set; }
        bool UseLayoutRounding { get; set; }
        TriggerCollection Triggers { get; }
        DependencyObject TemplatedParent { get; }
        ResourceDictionary Resources { get; set; }
        object DataContext { get; set; }
        System.Windows.Data.BindingGroup BindingGroup { get; set; }
        System.Windows.Markup.XmlLanguage Language { get; set; }
        string Name { get; set; }
        object Tag { get; set; }
        System.Windows.Input.InputScope InputScope { get; set; }
        /// <summary>
        /// These hold the results of the last layout pass, so they read 0 until the element has
        /// been arranged, unlike Width and Height, which are requested sizes.
        /// </summary>
        double ActualWidth { get; }
        double ActualHeight { get; }
        /// <summary>
        /// LayoutTransform is applied before layout, so a 90 degree rotation swaps the width and
        /// height the element claims; RenderTransform is applied after layout and leaves the layout
        /// slot unchanged.
        /// </summary>
        System.Windows.Media.Transform LayoutTransform { get; set; }
        /// <summary>
        /// Width and Height default to NaN, meaning size to content, and the result is clamped
        /// between the Min and Max values: content needing 300 units with MaxWidth 200 gets 200.
        /// </summary>
        double Width { get; set; }
        double MinWidth { get; set; }
        double MaxWidth { get; set; }
        double Height { get; set; }
        double MinHeight { get; set; }
        double MaxHeight { get; set; }
        System.Windows.FlowDirection FlowDirection { get; set; }
        Thickness Margin { get; set; }
        HorizontalAlignment HorizontalAlignment { get; set; }
        VerticalAlignment VerticalAlignment { get; set; }
        Style FocusVisualStyle { get; set; }
        System.Windows.Input.Cursor Cursor { get; set; }
        bool ForceCursor { get; set; }
        /// <summary>
        /// IsInitialized becomes true when EndInit completes and Initialized is raised; IsLoaded
        /// becomes true when the element joins a displayed tree and Loaded is raised.
        /// </summary>
        bool IsInitialized { get; }
        bool IsLoaded { get; }
        object ToolTip { get; set; }
        ContextMenu ContextMenu { get; set; }
        DependencyObject Parent { get; }
        bool HasAnimatedProperties { get; }
        System.Windows.Input.InputBindingCollection InputBindings { get; }
        System.Windows.Input.CommandBindingCollection CommandBindings { get; }
        bool AllowDrop { get; set; }
        /// <summary>
        /// DesiredSize is set by Measure; IsMeasureValid and IsArrangeValid turn false after
        /// InvalidateMeasure or InvalidateArrange and stay false until the next layout pass.
        /// </summary>
        Size DesiredSize { get; }
        bool IsMeasureValid { get; }
        bool IsArrangeValid { get; }
        Size RenderSize { get; set; }
        Transform RenderTransform { get; set; }
        Point RenderTransformOrigin { get; set; }
        bool IsMouseDirectlyOver { get; }
        bool IsMouseOver { get; }
        bool IsStylusOver { get; }
        bool IsKeyboardFocusWithin { get; }
        bool IsMouseCaptured { get; }
        bool IsMouseCaptureWithin { get; }
        bool IsStylusDirectlyOver { get; }
        bool IsStylusCaptured { get; }
        bool IsStylusCaptureWithin { get; }
        bool IsKeyboardFocused { get; }
        bool IsInputMethodEnabled { get; }
        /// <summary>
        /// Opacity runs from 0, transparent, to 1, opaque, and multiplies with the opacity of
        /// ancestors, so 0.5 inside a parent at 0.5 is drawn at 0.25.
        /// </summary>
        double Opacity { get; set; }
        Brush OpacityMask { get; set; }
        System.Windows.Media.Effects.BitmapEffect BitmapEffect { get; set; }
        System.Windows.Media.Effects.Effect Effect { get; set; }
        System.Windows.Media.Effects.BitmapEffectInput BitmapEffectInput { get; set; }
        System.Windows.Media.CacheMode CacheMode { get; set; }
        string Uid { get; set; }
        /// <summary>
        /// Hidden keeps the element's layout space while Collapsed gives it up; the read-only
        /// IsVisible is also false when an ancestor is not visible or the element is not in a
        /// displayed tree.
        /// </summary>
        Visibility Visibility { get; set; }
        bool ClipToBounds { get; set; }
        Geometry Clip { get; set; }
        bool SnapsToDevicePixels { get; set; }
        bool IsFocused { get; }
        /// <summary>
        /// Setting IsEnabled to true has no effect while a parent is disabled, because the
        /// effective value follows the parent.
        /// </summary>
        bool IsEnabled { get; set; }
        bool IsHitTestVisible { get; set; }
        bool IsVisible { get; }
        bool Focusable { get; set; }
        int PersistId { get; }
        bool IsManipulationEnabled { get; set; }
        bool AreAnyTouchesOver { get; }
        bool AreAnyTouchesDirectlyOver { get; }
        bool AreAnyTouchesCapturedWithin { get; }
        bool AreAnyTouchesCaptured { get; }
        System.Collections.Generic.IEnumerable<System.Windows.Input.TouchDevice> TouchesCaptured { get; }
        System.Collections.Generic.IEnumerable<System.Windows.Input.TouchDevice> TouchesCapturedWithin { get; }
        System.Collections.Generic.IEnumerable<System.Windows.Input.TouchDevice> TouchesOver { get; }
        System.Collections.Generic.IEnumerable<System.Windows.Input.TouchDevice> TouchesDirectlyOver { get; }
        System.Windows.DependencyObjectType DependencyObjectType { get; }
        bool IsSealed { get; }
        /// <summary>
        /// The element is bound to the thread that created it; this Dispatcher is that thread's
        /// queue, used to run calls that come from other threads.
        /// </summary>
        System.Windows.Threading.Dispatcher Dispatcher { get; }

        string ToString();
        event System.Windows.Input.MouseButtonEventHandler PreviewMouseDoubleClick;
        event System.Windows.Input.MouseButtonEventHandler MouseDoubleClick;
        bool ShouldSerializeStyle();
        /// <summary>
        /// Returns true only when it built a new visual tree from Template; it returns false when
        /// the tree already exists or there is no template.
        /// </summary>
        bool ApplyTemplate();
        void OnApplyTemplate();
        /// <summary>
        /// The overloads add a HandoffBehavior, where SnapshotAndReplace stops running animations
        /// on the same properties and Compose blends with them, and an isControllable flag that
        /// must be true for the storyboard to be paused or stopped later.
        /// </summary>
        void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard);
        void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);
        void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard, System.Windows.Media.Animation.HandoffBehavior handoffBehavior, bool isControllable);
        bool ShouldSerializeTriggers();
        bool ShouldSerializeResources();
        /// <summary>
        /// Both search this element's Resources, then its ancestors, then the application and theme
        /// resources; FindResource throws when no key matches, while TryFindResource returns null.
        /// </summary>
        object FindResource(object resourceKey);
        object TryFindResource(object resourceKey);
        /// <summary>
        /// Unlike a one-time FindResource, this links dp to the resource key, so the property
        /// updates whenever that resource is replaced.
        /// </summary>
        void SetResourceReference(System.Windows.DependencyProperty dp, object name);
        System.Windows.Data.BindingExpression GetBindingExpression(System.Windows.DependencyProperty dp);
        System.Windows.Data.BindingExpressionBase SetBinding(System.Windows.DependencyProperty dp, System.Windows.Data.BindingBase binding);
        /// <summary>
        /// Builds a Binding with the given path against DataContext, so binding a text property
        /// with the path Name reads the Name property of whatever object DataContext holds.
        /// </summary>
        System.Windows.Data.BindingExpression SetBinding(System.Windows.DependencyProperty dp, string path);
        void BringIntoView();
        void BringIntoView(Rect targetRectangle);
        bool MoveFocus(System.Windows.Input.TraversalRequest request);
        DependencyObject PredictFocus(System.Windows.Input.FocusNavigationDirection direction);
        /// <summary>
        /// Must be called in pairs around a batch of property changes; EndInit marks the element
        /// initialized and raises Initialized.
        /// </summary>
        void BeginInit();
        void EndInit();
        /// <summary>
        /// Adds to the name scope found from this element upward; FindName looks names up in that
        /// scope and returns null when a name is absent.
        /// </summary>
        void RegisterName(string name, object scopedElement);
        void UnregisterName(string name);
        object FindName(string name);
        event EventHandler<System.Windows.Data.DataTransferEventArgs> TargetUpdated;
        event EventHandler<System.Windows.Data.DataTransferEventArgs> SourceUpdated;
        event DependencyPropertyChangedEventHandler DataContextChanged;
        event RequestBringIntoViewEventHandler RequestBringIntoView;
        event SizeChangedEventHandler SizeChanged;
        event EventHandler Initialized;
        event RoutedEventHandler Loaded;
        event RoutedEventHandler Unloaded;
        event ToolTipEventHandler ToolTipOpening;
        event ToolTipEventHandler ToolTipClosing;
        event System.Windows.Controls.ContextMenuEventHandler ContextMenuOpening;
        event System.Windows.Controls.ContextMenuEventHandler ContextMenuClosing;
        void ApplyAnimationClock(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationClock clock);
        void ApplyAnimationClock(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationClock clock, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);
        /// <summary>
        /// Passing null as the animation removes the animations on dp, and the property falls back
        /// to its base value, which GetAnimationBaseValue returns even while an animation runs.
        /// </summary>
        void BeginAnimation(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationTimeline animation);
        void BeginAnimation(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationTimeline animation, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);
        object GetAnimationBaseValue(System.Windows.DependencyProperty dp);
        bool ShouldSerializeInputBindings();
        bool ShouldSerializeCommandBindings();
        void RaiseEvent(RoutedEventArgs e);
        void AddHandler(RoutedEvent routedEvent, Delegate handler);
        /// <summary>
        /// With handledEventsToo true the handler still runs after an earlier handler set Handled,
        /// which ordinary event subscriptions do not see.
        /// </summary>
        void AddHandler(RoutedEvent routedEvent, Delegate handler, bool handledEventsToo);
        void RemoveHandler(RoutedEvent routedEvent, Delegate handler);
        void AddToEventRoute(EventRoute route, RoutedEventArgs e);
        /// <summary>
        /// These only queue work for the next layout pass; UpdateLayout forces the pending pass to
        /// run now, in which Measure computes DesiredSize before Arrange places the element in
        /// finalRect.
        /// </summary>
        void InvalidateMeasure();
        void InvalidateArrange();
        void InvalidateVisual();
        void Measure(Size availableSize);
        void Arrange(Rect finalRect);
        void UpdateLayout();
        /// <summary>
        /// Converts from this element's coordinates to those of relativeTo: point (0,0) of a child
        /// with Margin 10,20 inside an untransformed parent becomes (10,20).
        /// </summary>
        Point TranslatePoint(Point point, UIElement relativeTo);
        IInputElement InputHitTest(Point point);
        /// <summary>
        /// Returns false when capture is refused; while captured, mouse events go to this element
        /// even after the pointer leaves it, until ReleaseMouseCapture.
        /// </summary>
        bool CaptureMouse();
        void ReleaseMouseCapture();
        bool CaptureStylus();
        void ReleaseStylusCapture();
        bool Focus();
        bool CaptureTouch(System.Windows.Input.TouchDevice touchDevice);
        bool ReleaseTouchCapture(System.Windows.Input.TouchDevice touchDevice);
        void ReleaseAllTouchCaptures();
        /// <summary>
        /// Each Preview event tunnels from the root down to the source before its partner bubbles
        /// back up, so marking the Preview event Handled keeps ordinary handlers of the bubbling
        /// event from running.
        /// </summary>
        event System.Windows.Input.MouseButtonEventHandler PreviewMouseDown;
        event System.Windows.Input.MouseButtonEventHandler MouseDown;
        event System.Windows.Input.MouseButtonEventHandler PreviewMouseUp;
        event System.Windows.Input.MouseButtonEventHandler MouseUp;
        event System.Windows.Input.MouseButtonEventHandler PreviewMouseLeftButtonDown;
        event System.Windows.Input.MouseButtonEventHandler MouseLeftButtonDown;
        event System.Windows.Input.MouseButtonEventHandler PreviewMouseLeftButtonUp;
        event System.Windows.Input.MouseButtonEventHandler MouseLeftButtonUp;
        event System.Windows.Input.MouseButtonEventHandler PreviewMouseRightButtonDown;
        event System.Windows.Input.MouseButtonEventHandler MouseRightButtonDown;
        event System.Windows.Input.MouseButtonEventHandler PreviewMouseRightButtonUp;
        event System.Windows.Input.MouseButtonEventHandler MouseRightButtonUp;
        event System.Windows.Input.MouseEventHandler PreviewMouseMove;
        event System.Windows.Input.MouseEventHandler MouseMove;
        event System.Windows.Input.MouseWheelEventHandler PreviewMouseWheel;
        event System.Windows.Input.MouseWheelEventHandler MouseWheel;
        event System.Windows.Input.MouseEventHandler MouseEnter;
        event System.Windows.Input.MouseEventHandler MouseLeave;
        event System.Windows.Input.MouseEventHandler GotMouseCapture;
        event System.Windows.Input.MouseEventHandler LostMouseCapture;
        event System.Windows.Input.QueryCursorEventHandler QueryCursor;
        event System.Windows.Input.StylusDownEventHandler PreviewStylusDown;
        event System.Windows.Input.StylusDownEventHandler StylusDown;
        event System.Windows.Input.StylusEventHandler PreviewStylusUp;
        event System.Windows.Input.StylusEventHandler StylusUp;
        event System.Windows.Input.StylusEventHandler PreviewStylusMove;
        event System.Windows.Input.StylusEventHandler StylusMove;
        event System.Windows.Input.StylusEventHandler PreviewStylusInAirMove;
        event System.Windows.Input.StylusEventHandler StylusInAirMove;
        event System.Windows.Input.StylusEventHandler StylusEnter;
        event System.Windows.Input.StylusEventHandler StylusLeave;
        event System.Windows.Input.StylusEventHandler PreviewStylusInRange;
        event System.Windows.Input.StylusEventHandler StylusInRange;
        event System.Windows.Input.StylusEventHandler PreviewStylusOutOfRange;
        event System.Windows.Input.StylusEventHandler StylusOutOfRange;
        event System.Windows.Input.StylusSystemGestureEventHandler PreviewStylusSystemGesture;
        event System.Windows.Input.StylusSystemGestureEventHandler StylusSystemGesture;
        event System.Windows.Input.StylusEventHandler GotStylusCapture;
        event System.Windows.Input.StylusEventHandler LostStylusCapture;
        event System.Windows.Input.StylusButtonEventHandler StylusButtonDown;
        event System.Windows.Input.StylusButtonEventHandler StylusButtonUp;
        event System.Windows.Input.StylusButtonEventHandler PreviewStylusButtonDown;
        event System.Windows.Input.StylusButtonEventHandler PreviewStylusButtonUp;
        event System.Windows.Input.KeyEventHandler PreviewKeyDown;
        event System.Windows.Input.KeyEventHandler KeyDown;
        event System.Windows.Input.KeyEventHandler PreviewKeyUp;
        event System.Windows.Input.KeyEventHandler KeyUp;
        event System.Windows.Input.KeyboardFocusChangedEventHandler PreviewGotKeyboardFocus;
        event System.Windows.Input.KeyboardFocusChangedEventHandler GotKeyboardFocus;
        event System.Windows.Input.KeyboardFocusChangedEventHandler PreviewLostKeyboardFocus;
        event System.Windows.Input.KeyboardFocusChangedEventHandler LostKeyboardFocus;
        event System.Windows.Input.TextCompositionEventHandler PreviewTextInput;
        event System.Windows.Input.TextCompositionEventHandler TextInput;
        event QueryContinueDragEventHandler PreviewQueryContinueDrag;
        event QueryContinueDragEventHandler QueryContinueDrag;
        event GiveFeedbackEventHandler PreviewGiveFeedback;
        event GiveFeedbackEventHandler GiveFeedback;
        event DragEventHandler PreviewDragEnter;
        event DragEventHandler DragEnter;
        event DragEventHandler PreviewDragOver;
        event DragEventHandler DragOver;
        event DragEventHandler PreviewDragLeave;
        event DragEventHandler DragLeave;
        event DragEventHandler PreviewDrop;
        event DragEventHandler Drop;
        event EventHandler<System.Windows.Input.TouchEventArgs> PreviewTouchDown;
        event EventHandler<System.Windows.Input.TouchEventArgs> TouchDown;
        event EventHandler<System.Windows.Input.TouchEventArgs> PreviewTouchMove;
        event EventHandler<System.Windows.Input.TouchEventArgs> TouchMove;
        event EventHandler<System.Windows.Input.TouchEventArgs> PreviewTouchUp;
        event EventHandler<System.Windows.Input.TouchEventArgs> TouchUp;
        event EventHandler<System.Windows.Input.TouchEventArgs> GotTouchCapture;
        event EventHandler<System.Windows.Input.TouchEventArgs> LostTouchCapture;
        event EventHandler<System.Windows.Input.TouchEventArgs> TouchEnter;
        event EventHandler<System.Windows.Input.TouchEventArgs> TouchLeave;
        /// <summary>
        /// These are plain CLR events raised when the matching read-only property changes, not
        /// routed events, so they fire only on this element.
        /// </summary>
        event DependencyPropertyChangedEventHandler IsMouseDirectlyOverChanged;
        event DependencyPropertyChangedEventHandler IsKeyboardFocusWithinChanged;
        event DependencyPropertyChangedEventHandler IsMouseCapturedChanged;
        event DependencyPropertyChangedEventHandler IsMouseCaptureWithinChanged;
        event DependencyPropertyChangedEventHandler IsStylusDirectlyOverChanged;
        event DependencyPropertyChangedEventHandler IsStylusCapturedChanged;
        event DependencyPropertyChangedEventHandler IsStylusCaptureWithinChanged;
        event DependencyPropertyChangedEventHandler IsKeyboardFocusedChanged;
        /// <summary>
        /// Raised after any layout pass in the whole tree, not just for this element, so its
        /// handlers can run very often.
        /// </summary>
        event EventHandler LayoutUpdated;
        event RoutedEventHandler GotFocus;
        event RoutedEventHandler LostFocus;
        event DependencyPropertyChangedEventHandler IsEnabledChanged;
        event DependencyPropertyChangedEventHandler IsHitTestVisibleChanged;
        event DependencyPropertyChangedEventHandler IsVisibleChanged;
        event DependencyPropertyChangedEventHandler FocusableChanged;
        /// <summary>
        /// Raised only when IsManipulationEnabled is true, in the order Starting, Started, repeated
        /// Delta, an optional InertiaStarting, then Completed.
        /// </summary>
        event EventHandler<System.Windows.Input.ManipulationStartingEventArgs> ManipulationStarting;
        event EventHandler<System.Windows.Input.ManipulationStartedEventArgs> ManipulationStarted;
        event EventHandler<System.Windows.Input.ManipulationDeltaEventArgs> ManipulationDelta;
        event EventHandler<System.Windows.Input.ManipulationInertiaStartingEventArgs> ManipulationInertiaStarting;
        event EventHandler<System.Windows.Input.ManipulationBoundaryFeedbackEventArgs> ManipulationBoundaryFeedback;
        event EventHandler<System.Windows.Input.ManipulationCompletedEventArgs> ManipulationCompleted;
        bool IsAncestorOf(DependencyObject descendant);
        bool IsDescendantOf(DependencyObject ancestor);
        DependencyObject FindCommonVisualAncestor(DependencyObject otherVisual);
        /// <summary>
        /// Throws when the argument is not an actual ancestor; TransformToVisual works for any two
        /// visuals that share an ancestor.
        /// </summary>
        GeneralTransform TransformToAncestor(Visual ancestor);
        System.Windows.Media.Media3D.GeneralTransform2DTo3D TransformToAncestor(System.Windows.Media.Media3D.Visual3D ancestor);
        GeneralTransform TransformToDescendant(Visual descendant);
        GeneralTransform TransformToVisual(Visual visual);
        /// <summary>
        /// The element must be connected to a presentation source or this throws; the result is in
        /// physical screen pixels, so at 150 percent display scaling 100 units become 150 pixels.
        /// </summary>
        Point PointToScreen(Point point);
        Point PointFromScreen(Point point);

        bool Equals(object obj);
        int GetHashCode();
        /// <summary>
        /// SetValue sets a local value, which replaces a one-way binding on that property, while
        /// SetCurrentValue changes the effective value and keeps the binding in place.
        /// </summary>
        object GetValue(DependencyProperty dp);
        void SetValue(DependencyProperty dp, object value);
        void SetCurrentValue(DependencyProperty dp, object value);
        /// <summary>
        /// The key overloads set or clear read-only dependency properties, which only code holding
        /// the DependencyPropertyKey can do.
        /// </summary>
        void SetValue(DependencyPropertyKey key, object value);
        void ClearValue(DependencyProperty dp);
        void ClearValue(DependencyPropertyKey key);
        /// <summary>
        /// CoerceValue reruns the property's coerce callback on the current value, and
        /// InvalidateProperty recomputes the effective value from all of its sources.
        /// </summary>
        void CoerceValue(DependencyProperty dp);
        void InvalidateProperty(DependencyProperty dp);
        /// <summary>
        /// Returns DependencyProperty.UnsetValue rather than null when no local value is set, so
        /// callers must compare against that.
        /// </summary>
        object ReadLocalValue(DependencyProperty dp);
        LocalValueEnumerator GetLocalValueEnumerator();
        /// <summary>
        /// CheckAccess returns false when called off the owning thread, while VerifyAccess throws
        /// InvalidOperationException in that case.
        /// </summary>
        bool CheckAccess();
        void VerifyAccess();
    }
}
