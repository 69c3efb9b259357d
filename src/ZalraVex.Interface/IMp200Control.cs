/*
 * Declares one interface that gathers a WPF content control's public members, from content and
 * templating through layout, input, animation and dependency properties, so callers can drive such
 * a control through the interface type alone. Every member works on the same element, so a setter
 * here changes what the matching getters, layout passes and events report afterwards. Some calls
 * depend on order: BeginInit must come before EndInit, Measure before Arrange, and ApplyTemplate
 * before template parts exist. Calls are tied to the element's Dispatcher thread, which
 * CheckAccess and VerifyAccess let a caller test first.
 */
using System;

namespace ZalraVex.Interface
{
    /// <summary>
    /// The members have no default bodies, so an implementing class must supply each one. Public
    /// members it inherits from WPF's ContentControl and its base classes satisfy matching
    /// signatures, because C# maps interface members to public instance members by name and
    /// signature.
    /// </summary>
    public interface IMp200Control
    {
        /// <summary>
        /// Follows the XAML serialization pattern: a false result tells a serializer to leave
        /// Content out when writing markup.
        /// </summary>
        bool ShouldSerializeContent();
        object Content { get; set; }
        /// <summary>
        /// Read-only, so it cannot get out of step with Content; in WPF it is true when Content is
        /// non-null.
        /// </summary>
        bool HasContent { get; }
        /// <summary>
        /// When both ContentTemplate and ContentTemplateSelector are set, WPF's presenter uses
        /// ContentTemplate and does not consult the selector.
        /// </summary>
        System.Windows.DataTemplate ContentTemplate { get; set; }
        System.Windows.Controls.DataTemplateSelector ContentTemplateSelector { get; set; }
        string ContentStringFormat { get; set; }
        System.Windows.Media.Brush BorderBrush { get; set; }
        System.Windows.Thickness BorderThickness { get; set; }
        System.Windows.Media.Brush Background { get; set; }
        System.Windows.Media.Brush Foreground { get; set; }
        System.Windows.Media.FontFamily FontFamily { get; set; }
        /// <summary>
        /// Measured in device-independent units of 1/96 inch, so a value of 12 is 12/96, or one
        /// eighth of an inch.
        /// </summary>
        double FontSize { get; set; }
        System.Windows.FontStretch FontStretch { get; set; }
        System.Windows.FontStyle FontStyle { get; set; }
        System.Windows.FontWeight FontWeight { get; set; }
        /// <summary>
        /// These two place the content inside the element, while HorizontalAlignment and
        /// VerticalAlignment further down place the element inside its parent.
        /// </summary>
        System.Windows.HorizontalAlignment HorizontalContentAlignment { get; set; }
        System.Windows.VerticalAlignment VerticalContentAlignment { get; set; }
        /// <summary>
        /// Keyboard navigation visits lower values first. WPF's default is int.MaxValue, so
        /// elements left at the default come after any element with an explicit value.
        /// </summary>
        int TabIndex { get; set; }
        bool IsTabStop { get; set; }
        System.Windows.Thickness Padding { get; set; }
        System.Windows.Controls.ControlTemplate Template { get; set; }
        System.Windows.Style Style { get; set; }
        bool OverridesDefaultStyle { get; set; }
        bool UseLayoutRounding { get; set; }
        System.Windows.TriggerCollection Triggers { get; }
        /// <summary>
        /// Null unless the element was created as part of another element's template.
        /// </summary>
        System.Windows.DependencyObject TemplatedParent { get; }
        System.Windows.ResourceDictionary Resources { get; set; }
        object DataContext { get; set; }
        System.Windows.Data.BindingGroup BindingGroup { get; set; }
        System.Windows.Markup.XmlLanguage Language { get; set; }
        string Name { get; set; }
        object Tag { get; set; }
        System.Windows.Input.InputScope InputScope { get; set; }
        /// <summary>
        /// Layout produces ActualWidth and ActualHeight after Arrange, while Width and Height are
        /// requests. They can differ, and both actual values read 0 before the first layout pass.
        /// </summary>
        double ActualWidth { get; }
        double ActualHeight { get; }
        System.Windows.Media.Transform LayoutTransform { get; set; }
        /// <summary>
        /// Width and Height default to NaN in WPF, which means size to content. Min and Max clamp
        /// the request: Width 300 with MaxWidth 200 lays out at 200. If MinWidth is larger than
        /// MaxWidth, MinWidth wins.
        /// </summary>
        double Width { get; set; }
        double MinWidth { get; set; }
        double MaxWidth { get; set; }
        double Height { get; set; }
        double MinHeight { get; set; }
        double MaxHeight { get; set; }
        System.Windows.FlowDirection FlowDirection { get; set; }
        System.Windows.Thickness Margin { get; set; }
        System.Windows.HorizontalAlignment HorizontalAlignment { get; set; }
        System.Windows.VerticalAlignment VerticalAlignment { get; set; }
        System.Windows.Style FocusVisualStyle { get; set; }
        System.Windows.Input.Cursor Cursor { get; set; }
        bool ForceCursor { get; set; }
        /// <summary>
        /// IsInitialized turns true once EndInit completes, and IsLoaded once the element is in a
        /// rendered tree and Loaded has fired, so IsLoaded can be false while IsInitialized is
        /// true.
        /// </summary>
        bool IsInitialized { get; }
        bool IsLoaded { get; }
        object ToolTip { get; set; }
        System.Windows.Controls.ContextMenu ContextMenu { get; set; }
        System.Windows.DependencyObject Parent { get; }
        bool HasAnimatedProperties { get; }
        System.Windows.Input.InputBindingCollection InputBindings { get; }
        System.Windows.Input.CommandBindingCollection CommandBindings { get; }
        bool AllowDrop { get; set; }
        /// <summary>
        /// DesiredSize is written by Measure and read by the parent during Arrange. IsMeasureValid
        /// and IsArrangeValid fall to false after InvalidateMeasure or InvalidateArrange, until the
        /// next layout pass.
        /// </summary>
        System.Windows.Size DesiredSize { get; }
        bool IsMeasureValid { get; }
        bool IsArrangeValid { get; }
        System.Windows.Size RenderSize { get; set; }
        System.Windows.Media.Transform RenderTransform { get; set; }
        /// <summary>
        /// Given relative to RenderSize, from 0 to 1 on each axis: (0.5, 0.5) makes a
        /// RotateTransform turn the element about its centre, while (0, 0) turns it about the
        /// top-left corner.
        /// </summary>
        System.Windows.Point RenderTransformOrigin { get; set; }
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
        /// Ranges from 0, fully transparent, to 1, fully opaque, and multiplies with the opacity of
        /// ancestors: 0.5 inside a parent at 0.5 renders at 0.25.
        /// </summary>
        double Opacity { get; set; }
        System.Windows.Media.Brush OpacityMask { get; set; }
        System.Windows.Media.Effects.BitmapEffect BitmapEffect { get; set; }
        System.Windows.Media.Effects.Effect Effect { get; set; }
        System.Windows.Media.Effects.BitmapEffectInput BitmapEffectInput { get; set; }
        System.Windows.Media.CacheMode CacheMode { get; set; }
        string Uid { get; set; }
        /// <summary>
        /// Hidden keeps the element's layout space while Collapsed gives it up, so switching
        /// between them triggers a new measure pass in the parent.
        /// </summary>
        System.Windows.Visibility Visibility { get; set; }
        bool ClipToBounds { get; set; }
        System.Windows.Media.Geometry Clip { get; set; }
        bool SnapsToDevicePixels { get; set; }
        bool IsFocused { get; }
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
        /// The thread that owns the element. Calls from other threads must be marshalled through
        /// this Dispatcher, because WPF's thread checks throw InvalidOperationException.
        /// </summary>
        System.Windows.Threading.Dispatcher Dispatcher { get; }
        string ToString();
        /// <summary>
        /// The Preview event tunnels from the root down before MouseDoubleClick is raised; setting
        /// Handled on the preview arguments stops the later event from reaching ordinary handlers.
        /// </summary>
        event System.Windows.Input.MouseButtonEventHandler PreviewMouseDoubleClick;
        event System.Windows.Input.MouseButtonEventHandler MouseDoubleClick;
        bool ShouldSerializeStyle();
        /// <summary>
        /// ApplyTemplate builds the template's visual tree and returns true only when this call
        /// added visuals, so a second call returns false. Within it WPF calls OnApplyTemplate,
        /// where template parts can first be looked up; calling OnApplyTemplate directly builds
        /// nothing.
        /// </summary>
        bool ApplyTemplate();
        void OnApplyTemplate();
        /// <summary>
        /// HandoffBehavior decides whether new animations replace or compose with running ones;
        /// SnapshotAndReplace is the default. isControllable must be true for the storyboard to be
        /// paused, resumed or stopped later through this element.
        /// </summary>
        void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard);
        void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);
        void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard, System.Windows.Media.Animation.HandoffBehavior handoffBehavior, bool isControllable);
        bool ShouldSerializeTriggers();
        bool ShouldSerializeResources();
        /// <summary>
        /// FindResource walks the resource lookup chain and throws
        /// ResourceReferenceKeyNotFoundException when the key is missing, while TryFindResource
        /// returns null in that case.
        /// </summary>
        object FindResource(object resourceKey);
        object TryFindResource(object resourceKey);
        /// <summary>
        /// Creates a dynamic reference, so the property follows later changes to the resource under
        /// that key rather than copying its current value.
        /// </summary>
        void SetResourceReference(System.Windows.DependencyProperty dp, object name);
        System.Windows.Data.BindingExpression GetBindingExpression(System.Windows.DependencyProperty dp);
        System.Windows.Data.BindingExpressionBase SetBinding(System.Windows.DependencyProperty dp, System.Windows.Data.BindingBase binding);
        /// <summary>
        /// Builds a Binding with the given path and uses the element's DataContext as its source,
        /// since no source is set.
        /// </summary>
        System.Windows.Data.BindingExpression SetBinding(System.Windows.DependencyProperty dp, string path);
        void BringIntoView();
        void BringIntoView(System.Windows.Rect targetRectangle);
        bool MoveFocus(System.Windows.Input.TraversalRequest request);
        System.Windows.DependencyObject PredictFocus(System.Windows.Input.FocusNavigationDirection direction);
        /// <summary>
        /// Calls pair up and may nest: properties set between them are applied as a batch, and
        /// Initialized fires only when the outermost EndInit runs.
        /// </summary>
        void BeginInit();
        void EndInit();
        /// <summary>
        /// Registers in the name scope that applies to this element; FindName returns null when the
        /// name is not found in that scope.
        /// </summary>
        void RegisterName(string name, object scopedElement);
        void UnregisterName(string name);
        object FindName(string name);
        void UpdateDefaultStyle();
        event EventHandler<System.Windows.Data.DataTransferEventArgs> TargetUpdated;
        event EventHandler<System.Windows.Data.DataTransferEventArgs> SourceUpdated;
        event System.Windows.DependencyPropertyChangedEventHandler DataContextChanged;
        event System.Windows.RequestBringIntoViewEventHandler RequestBringIntoView;
        event System.Windows.SizeChangedEventHandler SizeChanged;
        event EventHandler Initialized;
        event System.Windows.RoutedEventHandler Loaded;
        event System.Windows.RoutedEventHandler Unloaded;
        event System.Windows.Controls.ToolTipEventHandler ToolTipOpening;
        event System.Windows.Controls.ToolTipEventHandler ToolTipClosing;
        event System.Windows.Controls.ContextMenuEventHandler ContextMenuOpening;
        event System.Windows.Controls.ContextMenuEventHandler ContextMenuClosing;
        void ApplyAnimationClock(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationClock clock);
        void ApplyAnimationClock(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationClock clock, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);
        /// <summary>
        /// Passing a null animation removes the property's animations when SnapshotAndReplace is
        /// used. GetAnimationBaseValue then returns the value the property would have without any
        /// animation.
        /// </summary>
        void BeginAnimation(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationTimeline animation);
        void BeginAnimation(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationTimeline animation, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);
        object GetAnimationBaseValue(System.Windows.DependencyProperty dp);
        bool ShouldSerializeInputBindings();
        bool ShouldSerializeCommandBindings();
        void RaiseEvent(System.Windows.RoutedEventArgs e);
        void AddHandler(System.Windows.RoutedEvent routedEvent, Delegate handler);
        /// <summary>
        /// With handledEventsToo set to true, the handler runs even after an earlier handler has
        /// set Handled on the routed event.
        /// </summary>
        void AddHandler(System.Windows.RoutedEvent routedEvent, Delegate handler, bool handledEventsToo);
        void RemoveHandler(System.Windows.RoutedEvent routedEvent, Delegate handler);
        void AddToEventRoute(System.Windows.EventRoute route, System.Windows.RoutedEventArgs e);
        /// <summary>
        /// The invalidate calls only mark the element dirty; the work happens on the next layout
        /// pass, or at once through UpdateLayout. A pass runs Measure then Arrange, and Arrange
        /// uses the DesiredSize that Measure produced.
        /// </summary>
        void InvalidateMeasure();
        void InvalidateArrange();
        void InvalidateVisual();
        void Measure(System.Windows.Size availableSize);
        void Arrange(System.Windows.Rect finalRect);
        void UpdateLayout();
        System.Windows.Point TranslatePoint(System.Windows.Point point, System.Windows.UIElement relativeTo);
        System.Windows.IInputElement InputHitTest(System.Windows.Point point);
        /// <summary>
        /// Returns false when the capture is refused, for example when the element is disabled, so
        /// callers should check the result before expecting capture events.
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
        /// Each Preview event tunnels from the root down to the source before its bubbling partner
        /// travels back up, so handlers on ancestors see the Preview event first.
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
        event System.Windows.QueryContinueDragEventHandler PreviewQueryContinueDrag;
        event System.Windows.QueryContinueDragEventHandler QueryContinueDrag;
        event System.Windows.GiveFeedbackEventHandler PreviewGiveFeedback;
        event System.Windows.GiveFeedbackEventHandler GiveFeedback;
        event System.Windows.DragEventHandler PreviewDragEnter;
        event System.Windows.DragEventHandler DragEnter;
        event System.Windows.DragEventHandler PreviewDragOver;
        event System.Windows.DragEventHandler DragOver;
        event System.Windows.DragEventHandler PreviewDragLeave;
        event System.Windows.DragEventHandler DragLeave;
        event System.Windows.DragEventHandler PreviewDrop;
        event System.Windows.DragEventHandler Drop;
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
        /// These are raised after the matching dependency property has changed, and their arguments
        /// carry the old and new values.
        /// </summary>
        event System.Windows.DependencyPropertyChangedEventHandler IsMouseDirectlyOverChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsKeyboardFocusWithinChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsMouseCapturedChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsMouseCaptureWithinChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsStylusDirectlyOverChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsStylusCapturedChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsStylusCaptureWithinChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsKeyboardFocusedChanged;
        event EventHandler LayoutUpdated;
        event System.Windows.RoutedEventHandler GotFocus;
        event System.Windows.RoutedEventHandler LostFocus;
        event System.Windows.DependencyPropertyChangedEventHandler IsEnabledChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsHitTestVisibleChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsVisibleChanged;
        event System.Windows.DependencyPropertyChangedEventHandler FocusableChanged;
        event EventHandler<System.Windows.Input.ManipulationStartingEventArgs> ManipulationStarting;
        event EventHandler<System.Windows.Input.ManipulationStartedEventArgs> ManipulationStarted;
        event EventHandler<System.Windows.Input.ManipulationDeltaEventArgs> ManipulationDelta;
        event EventHandler<System.Windows.Input.ManipulationInertiaStartingEventArgs> ManipulationInertiaStarting;
        event EventHandler<System.Windows.Input.ManipulationBoundaryFeedbackEventArgs> ManipulationBoundaryFeedback;
        event EventHandler<System.Windows.Input.ManipulationCompletedEventArgs> ManipulationCompleted;
        bool IsAncestorOf(System.Windows.DependencyObject descendant);
        bool IsDescendantOf(System.Windows.DependencyObject ancestor);
        System.Windows.DependencyObject FindCommonVisualAncestor(System.Windows.DependencyObject otherVisual);
        System.Windows.Media.GeneralTransform TransformToAncestor(System.Windows.Media.Visual ancestor);
        System.Windows.Media.Media3D.GeneralTransform2DTo3D TransformToAncestor(System.Windows.Media.Media3D.Visual3D ancestor);
        System.Windows.Media.GeneralTransform TransformToDescendant(System.Windows.Media.Visual descendant);
        System.Windows.Media.GeneralTransform TransformToVisual(System.Windows.Media.Visual visual);
        /// <summary>
        /// Both need the element to be connected to a PresentationSource, such as a shown window,
        /// and throw InvalidOperationException otherwise.
        /// </summary>
        System.Windows.Point PointToScreen(System.Windows.Point point);
        System.Windows.Point PointFromScreen(System.Windows.Point point);
        /// <summary>
        /// Every object already supplies Equals, GetHashCode and ToString, so any implementing
        /// class satisfies these three members without extra code.
        /// </summary>
        bool Equals(object obj);
        int GetHashCode();
        object GetValue(System.Windows.DependencyProperty dp);
        void SetValue(System.Windows.DependencyProperty dp, object value);
        /// <summary>
        /// Unlike SetValue, SetCurrentValue changes the effective value without replacing a binding
        /// or other expression set on the property.
        /// </summary>
        void SetCurrentValue(System.Windows.DependencyProperty dp, object value);
        void SetValue(System.Windows.DependencyPropertyKey key, object value);
        void ClearValue(System.Windows.DependencyProperty dp);
        void ClearValue(System.Windows.DependencyPropertyKey key);
        void CoerceValue(System.Windows.DependencyProperty dp);
        void InvalidateProperty(System.Windows.DependencyProperty dp);
        /// <summary>
        /// Returns DependencyProperty.UnsetValue when no local value exists, which separates a
        /// value that was never set from one set to null.
        /// </summary>
        object ReadLocalValue(System.Windows.DependencyProperty dp);
        System.Windows.LocalValueEnumerator GetLocalValueEnumerator();
        /// <summary>
        /// CheckAccess returns whether the calling thread owns the Dispatcher, while VerifyAccess
        /// throws InvalidOperationException when it does not.
        /// </summary>
        bool CheckAccess();
        void VerifyAccess();
    }
}
