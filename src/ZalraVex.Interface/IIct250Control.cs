/*
 * Gathers into one interface the public members of a WPF content control and its base classes:
 * content and templating, brushes and fonts, layout sizing, resources and bindings, animation,
 * routed input events, dependency-property access and dispatcher affinity. The names and
 * signatures follow WPF's own. A ContentControl subclass that declares this interface can
 * therefore let its inherited public members implement it, and callers can work through the
 * interface without naming the concrete class. The members run in the order of WPF's class
 * hierarchy, from content down to DispatcherObject. Calls from a thread other than the element's
 * own must go through Dispatcher.
 */
namespace ZalraVex.Interface
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public interface IIct250Control
    {
        /// <summary>
        /// Tells XAML serialization whether to write Content; in WPF's ContentControl it is true
        /// only when Content has a local value.
        /// </summary>
        bool ShouldSerializeContent();

        // ZalraVex.Interface.IIct250Control
        object Content { get; set; }
        bool HasContent { get; }
        /// <summary>
        /// When this is set it takes precedence, and ContentTemplateSelector is not consulted.
        /// </summary>
        DataTemplate ContentTemplate { get; set; }
        DataTemplateSelector ContentTemplateSelector { get; set; }
        /// <summary>
        /// Composite format applied when Content is shown as text; for example "Total: {0:N2}" with
        /// Content 3.14159 displays Total: 3.14.
        /// </summary>
        string ContentStringFormat { get; set; }
        Brush BorderBrush { get; set; }
        Thickness BorderThickness { get; set; }
        Brush Background { get; set; }
        Brush Foreground { get; set; }
        FontFamily FontFamily { get; set; }
        /// <summary>
        /// Measured in device-independent units of 1/96 inch, so 12 gives 12/96 inch, which is 9
        /// points.
        /// </summary>
        double FontSize { get; set; }
        FontStretch FontStretch { get; set; }
        FontStyle FontStyle { get; set; }
        FontWeight FontWeight { get; set; }
        /// <summary>
        /// Positions Content inside the control; HorizontalAlignment further down places the
        /// control itself within its parent.
        /// </summary>
        HorizontalAlignment HorizontalContentAlignment { get; set; }
        VerticalAlignment VerticalContentAlignment { get; set; }
        /// <summary>
        /// Tab visits lower values first; with IsTabStop false, Tab skips the element, though Focus
        /// or a click can still focus it.
        /// </summary>
        int TabIndex { get; set; }
        bool IsTabStop { get; set; }
        Thickness Padding { get; set; }
        /// <summary>
        /// A locally set Template wins over one supplied by Style; a change rebuilds the visual
        /// tree when the template is next applied.
        /// </summary>
        ControlTemplate Template { get; set; }
        Style Style { get; set; }

        string ToString();

        /// <summary>
        /// Raised during the second press of a double click, so MouseDown handlers also see that
        /// press with ClickCount 2.
        /// </summary>
        event System.Windows.Input.MouseButtonEventHandler PreviewMouseDoubleClick;
        event System.Windows.Input.MouseButtonEventHandler MouseDoubleClick;
        // System.Windows.FrameworkElement
        bool OverridesDefaultStyle { get; set; }
        bool UseLayoutRounding { get; set; }
        TriggerCollection Triggers { get; }
        DependencyObject TemplatedParent { get; }
        ResourceDictionary Resources { get; set; }
        /// <summary>
        /// Inherited down the element tree, so setting it here changes the binding source of each
        /// descendant that has no DataContext of its own, and raises DataContextChanged.
        /// </summary>
        object DataContext { get; set; }
        System.Windows.Data.BindingGroup BindingGroup { get; set; }
        System.Windows.Markup.XmlLanguage Language { get; set; }
        /// <summary>
        /// Setting Name in code does not register it in a namescope; FindName only finds the
        /// element after RegisterName, or when XAML loading registered it.
        /// </summary>
        string Name { get; set; }
        object Tag { get; set; }
        System.Windows.Input.InputScope InputScope { get; set; }
        /// <summary>
        /// Set by the last layout pass: 0 before the first arrange, and lagging behind Width or
        /// Height until layout runs again or UpdateLayout forces it.
        /// </summary>
        double ActualWidth { get; }
        double ActualHeight { get; }
        System.Windows.Media.Transform LayoutTransform { get; set; }
        /// <summary>
        /// NaN means size to content; the final value is clamped between MinWidth and MaxWidth,
        /// with MinWidth winning when they conflict, so Width 300 with MaxWidth 200 lays out at
        /// 200, and MinWidth 250 with MaxWidth 200 gives 250.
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
        System.Windows.Style FocusVisualStyle { get; set; }
        System.Windows.Input.Cursor Cursor { get; set; }
        bool ForceCursor { get; set; }
        /// <summary>
        /// IsInitialized follows the Initialized event, which comes after EndInit when that pair is
        /// used; IsLoaded follows Loaded, which needs the element in a rendered tree.
        /// </summary>
        bool IsInitialized { get; }
        bool IsLoaded { get; }
        object ToolTip { get; set; }
        System.Windows.Controls.ContextMenu ContextMenu { get; set; }
        DependencyObject Parent { get; }
        bool HasAnimatedProperties { get; }
        System.Windows.Input.InputBindingCollection InputBindings { get; }
        System.Windows.Input.CommandBindingCollection CommandBindings { get; }

        bool ShouldSerializeStyle();
        /// <summary>
        /// Builds the visual tree from Template if it has not been built yet and returns true only
        /// when a new tree was created; WPF then calls OnApplyTemplate.
        /// </summary>
        bool ApplyTemplate();
        void OnApplyTemplate();
        void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard);
        void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);
        /// <summary>
        /// Only a storyboard begun with isControllable true can later be paused, resumed or
        /// stopped; HandoffBehavior decides whether it replaces or composes with animations already
        /// running.
        /// </summary>
        void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard, System.Windows.Media.Animation.HandoffBehavior handoffBehavior, bool isControllable);
        bool ShouldSerializeTriggers();
        bool ShouldSerializeResources();
        /// <summary>
        /// Both search this element, then its ancestors, then application and theme resources;
        /// FindResource throws ResourceReferenceKeyNotFoundException when nothing matches, while
        /// TryFindResource returns null.
        /// </summary>
        object FindResource(object resourceKey);
        object TryFindResource(object resourceKey);
        void SetResourceReference(DependencyProperty dp, object name);
        System.Windows.Data.BindingExpression GetBindingExpression(DependencyProperty dp);
        System.Windows.Data.BindingExpressionBase SetBinding(DependencyProperty dp, System.Windows.Data.BindingBase binding);
        System.Windows.Data.BindingExpression SetBinding(DependencyProperty dp, string path);
        void BringIntoView();
        void BringIntoView(System.Windows.Rect targetRectangle);
        bool MoveFocus(System.Windows.Input.TraversalRequest request);
        DependencyObject PredictFocus(System.Windows.Input.FocusNavigationDirection direction);
        /// <summary>
        /// Calls must be paired; EndInit of the outermost pair raises Initialized.
        /// </summary>
        void BeginInit();
        void EndInit();
        /// <summary>
        /// Names live in the namescope found for this element; registering a name already in that
        /// scope throws ArgumentException.
        /// </summary>
        void RegisterName(string name, object scopedElement);
        void UnregisterName(string name);
        object FindName(string name);
        void UpdateDefaultStyle();

        event System.EventHandler<System.Windows.Data.DataTransferEventArgs> TargetUpdated;
        event System.EventHandler<System.Windows.Data.DataTransferEventArgs> SourceUpdated;
        event System.Windows.DependencyPropertyChangedEventHandler DataContextChanged;
        event System.Windows.RequestBringIntoViewEventHandler RequestBringIntoView;
        event System.Windows.SizeChangedEventHandler SizeChanged;
        event System.EventHandler Initialized;
        /// <summary>
        /// Loaded and Unloaded can fire more than once when the element is removed from a tree and
        /// added again, unlike Initialized.
        /// </summary>
        event System.Windows.RoutedEventHandler Loaded;
        event System.Windows.RoutedEventHandler Unloaded;
        event System.Windows.Controls.ToolTipEventHandler ToolTipOpening;
        event System.Windows.Controls.ToolTipEventHandler ToolTipClosing;
        event System.Windows.Controls.ContextMenuEventHandler ContextMenuOpening;
        event System.Windows.Controls.ContextMenuEventHandler ContextMenuClosing;

        void ApplyAnimationClock(DependencyProperty dp, System.Windows.Media.Animation.AnimationClock clock);
        void ApplyAnimationClock(DependencyProperty dp, System.Windows.Media.Animation.AnimationClock clock, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);
        /// <summary>
        /// Passing null as the animation removes animations from the property, which then shows its
        /// base value again.
        /// </summary>
        void BeginAnimation(DependencyProperty dp, System.Windows.Media.Animation.AnimationTimeline animation);
        void BeginAnimation(DependencyProperty dp, System.Windows.Media.Animation.AnimationTimeline animation, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);
        object GetAnimationBaseValue(DependencyProperty dp);
        bool ShouldSerializeInputBindings();
        bool ShouldSerializeCommandBindings();

        // System.Windows.UIElement
        bool AllowDrop { get; set; }
        System.Windows.Size DesiredSize { get; }
        bool IsMeasureValid { get; }
        bool IsArrangeValid { get; }
        System.Windows.Size RenderSize { get; set; }
        Transform RenderTransform { get; set; }
        /// <summary>
        /// Relative to the element's size, so (0.5, 0.5) on a 100 by 40 element makes a rotation
        /// turn around the point (50, 20).
        /// </summary>
        System.Windows.Point RenderTransformOrigin { get; set; }
        /// <summary>
        /// IsMouseOver is true when the pointer is over this element or any child,
        /// IsMouseDirectlyOver only when this element itself is hit.
        /// </summary>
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
        /// Ranges from 0 to 1 and is multiplied with ancestors' opacity, so 0.5 inside a parent at
        /// 0.5 renders at 0.25.
        /// </summary>
        double Opacity { get; set; }
        System.Windows.Media.Brush OpacityMask { get; set; }
        System.Windows.Media.Effects.BitmapEffect BitmapEffect { get; set; }
        System.Windows.Media.Effects.Effect Effect { get; set; }
        System.Windows.Media.Effects.BitmapEffectInput BitmapEffectInput { get; set; }
        System.Windows.Media.CacheMode CacheMode { get; set; }
        string Uid { get; set; }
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

        void RaiseEvent(System.Windows.RoutedEventArgs e);

        void AddHandler(System.Windows.RoutedEvent routedEvent, System.Delegate handler);
        /// <summary>
        /// With handledEventsToo true, the handler also runs for events that an earlier handler
        /// already marked Handled.
        /// </summary>
        void AddHandler(System.Windows.RoutedEvent routedEvent, System.Delegate handler, bool handledEventsToo);

        void RemoveHandler(System.Windows.RoutedEvent routedEvent, System.Delegate handler);

        void AddToEventRoute(System.Windows.EventRoute route, System.Windows.RoutedEventArgs e);
        /// <summary>
        /// These only queue work; the layout system runs it later, or at once when UpdateLayout is
        /// called. Measure must precede Arrange, since Arrange relies on the DesiredSize that
        /// Measure produced.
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
        /// Returns false when capture cannot be taken; once captured, mouse input comes here until
        /// ReleaseMouseCapture is called or capture is lost.
        /// </summary>
        bool CaptureMouse();
        void ReleaseMouseCapture();
        bool CaptureStylus();
        void ReleaseStylusCapture();
        /// <summary>
        /// Returns false when the element cannot take keyboard focus, e.g. when it is not
        /// Focusable, not enabled or not visible.
        /// </summary>
        bool Focus();
        bool CaptureTouch(System.Windows.Input.TouchDevice touchDevice);
        bool ReleaseTouchCapture(System.Windows.Input.TouchDevice touchDevice);
        void ReleaseAllTouchCaptures();

        /// <summary>
        /// Each Preview event tunnels from the root down before its plain counterpart bubbles up
        /// with the same arguments, so setting Handled in a Preview handler also marks the bubbling
        /// event handled.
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
        /// <summary>
        /// Delta is positive when the wheel turns away from the user and is counted in units of 120
        /// per notch on a standard wheel.
        /// </summary>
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
        /// <summary>
        /// QueryContinueDrag and GiveFeedback are raised on the drag source, while the DragEnter
        /// through Drop events below are raised on a drop target only when AllowDrop is true.
        /// </summary>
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
        event System.EventHandler<System.Windows.Input.TouchEventArgs> PreviewTouchDown;
        event System.EventHandler<System.Windows.Input.TouchEventArgs> TouchDown;
        event System.EventHandler<System.Windows.Input.TouchEventArgs> PreviewTouchMove;
        event System.EventHandler<System.Windows.Input.TouchEventArgs> TouchMove;
        event System.EventHandler<System.Windows.Input.TouchEventArgs> PreviewTouchUp;
        event System.EventHandler<System.Windows.Input.TouchEventArgs> TouchUp;
        event System.EventHandler<System.Windows.Input.TouchEventArgs> GotTouchCapture;
        event System.EventHandler<System.Windows.Input.TouchEventArgs> LostTouchCapture;
        event System.EventHandler<System.Windows.Input.TouchEventArgs> TouchEnter;
        event System.EventHandler<System.Windows.Input.TouchEventArgs> TouchLeave;
        event System.Windows.DependencyPropertyChangedEventHandler IsMouseDirectlyOverChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsKeyboardFocusWithinChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsMouseCapturedChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsMouseCaptureWithinChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsStylusDirectlyOverChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsStylusCapturedChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsStylusCaptureWithinChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsKeyboardFocusedChanged;
        /// <summary>
        /// Raised after any layout pass on the dispatcher, not only ones involving this element,
        /// and its sender is null.
        /// </summary>
        event System.EventHandler LayoutUpdated;
        event System.Windows.RoutedEventHandler GotFocus;
        event System.Windows.RoutedEventHandler LostFocus;
        event System.Windows.DependencyPropertyChangedEventHandler IsEnabledChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsHitTestVisibleChanged;
        event System.Windows.DependencyPropertyChangedEventHandler IsVisibleChanged;
        event System.Windows.DependencyPropertyChangedEventHandler FocusableChanged;
        /// <summary>
        /// Raised in the order Starting, Started, repeated Delta, optionally InertiaStarting
        /// followed by more Delta events, then Completed.
        /// </summary>
        event System.EventHandler<System.Windows.Input.ManipulationStartingEventArgs> ManipulationStarting;
        event System.EventHandler<System.Windows.Input.ManipulationStartedEventArgs> ManipulationStarted;
        event System.EventHandler<System.Windows.Input.ManipulationDeltaEventArgs> ManipulationDelta;
        event System.EventHandler<System.Windows.Input.ManipulationInertiaStartingEventArgs> ManipulationInertiaStarting;
        event System.EventHandler<System.Windows.Input.ManipulationBoundaryFeedbackEventArgs> ManipulationBoundaryFeedback;
        event System.EventHandler<System.Windows.Input.ManipulationCompletedEventArgs> ManipulationCompleted;

        bool IsAncestorOf(System.Windows.DependencyObject descendant);
        bool IsDescendantOf(System.Windows.DependencyObject ancestor);
        System.Windows.DependencyObject FindCommonVisualAncestor(System.Windows.DependencyObject otherVisual);
        System.Windows.Media.GeneralTransform TransformToAncestor(System.Windows.Media.Visual ancestor);
        System.Windows.Media.Media3D.GeneralTransform2DTo3D TransformToAncestor(System.Windows.Media.Media3D.Visual3D ancestor);
        System.Windows.Media.GeneralTransform TransformToDescendant(System.Windows.Media.Visual descendant);
        System.Windows.Media.GeneralTransform TransformToVisual(System.Windows.Media.Visual visual);
        /// <summary>
        /// Needs the element connected to a presentation source such as a shown window; otherwise
        /// these throw InvalidOperationException.
        /// </summary>
        System.Windows.Point PointToScreen(System.Windows.Point point);
        System.Windows.Point PointFromScreen(System.Windows.Point point);

        // System.Windows.DependencyObject
        System.Windows.DependencyObjectType DependencyObjectType { get; }
        bool IsSealed { get; }

        /// <summary>
        /// DependencyObject fixes both to reference identity, so two elements are equal only when
        /// they are the same instance.
        /// </summary>
        bool Equals(object obj);
        int GetHashCode();
        object GetValue(DependencyProperty dp);
        /// <summary>
        /// SetValue writes a local value that replaces an existing binding on the property, while
        /// SetCurrentValue changes the value and leaves bindings, styles and triggers in place.
        /// </summary>
        void SetValue(DependencyProperty dp, object value);
        void SetCurrentValue(DependencyProperty dp, object value);
        /// <summary>
        /// The key overloads are the only way to write a read-only dependency property; the key is
        /// normally held by the declaring class.
        /// </summary>
        void SetValue(DependencyPropertyKey key, object value);
        void ClearValue(DependencyProperty dp);
        void ClearValue(DependencyPropertyKey key);
        void CoerceValue(DependencyProperty dp);
        void InvalidateProperty(DependencyProperty dp);
        /// <summary>
        /// Returns DependencyProperty.UnsetValue when no local value is set, and returns the
        /// binding expression rather than its result when a binding is set.
        /// </summary>
        object ReadLocalValue(DependencyProperty dp);
        LocalValueEnumerator GetLocalValueEnumerator();
        /// <summary>
        /// CheckAccess returns whether the calling thread owns this element; VerifyAccess throws
        /// InvalidOperationException when it does not.
        /// </summary>
        bool CheckAccess();
        void VerifyAccess();

        // System.Windows.Threading.DispatcherObject
        System.Windows.Threading.Dispatcher Dispatcher { get; }
    }
}
