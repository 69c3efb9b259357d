/*
 * Declares a window contract whose members have the same names and signatures as public members of
 * System.Windows.Window and its base classes (lifecycle, placement, content, styling, resources,
 * data binding, animation, layout, input events and dependency-property access), and adds
 * IDisposable. Because of that match, a Window subclass meets the contract through members it
 * already inherits and only has to supply Dispose. Callers can then show, place, bind and close
 * the window through the interface alone. As with any Window, these members are meant to be called
 * on the thread that owns the object's Dispatcher.
 */
using System.Windows;
using System.Windows.Media;

namespace ZalraVex.Interface
{
	/// <summary>
	/// System.Windows.Window does not implement IDisposable, so the class behind this interface
	/// must declare Dispose itself, and what Dispose releases is decided by that class.
	/// </summary>
	public interface IRecurringPayments : System.IDisposable
	{
		/// <summary>
		/// On a Window this opens the window modelessly and returns at once; calling it after the
		/// window has been closed throws InvalidOperationException.
		/// </summary>
		void Show();

		void Hide();

		/// <summary>
		/// On a Window, Close raises Closing, where a handler can set Cancel to keep the window
		/// open, and otherwise raises Closed; a closed Window cannot be shown again.
		/// </summary>
		void Close();

		/// <summary>
		/// A Window throws InvalidOperationException here unless the left mouse button is pressed,
		/// so this is normally called from a MouseLeftButtonDown handler.
		/// </summary>
		void DragMove();

		/// <summary>
		/// Blocks the caller until the window closes, then returns the window's DialogResult.
		/// </summary>
		System.Nullable<bool> ShowDialog();

		bool Activate();

		System.Windows.Shell.TaskbarItemInfo TaskbarItemInfo { get; set; }

		/// <summary>
		/// On a Window this can only change before the window is first shown, and showing it while
		/// this is true requires WindowStyle None; breaking either rule throws
		/// InvalidOperationException.
		/// </summary>
		bool AllowsTransparency { get; set; }

		string Title { get; set; }

		ImageSource Icon { get; set; }

		System.Windows.SizeToContent SizeToContent { get; set; }

		/// <summary>
		/// Top and Left are screen coordinates in device-independent units of 1/96 inch: at 144
		/// DPI, a Left of 96 is one inch, or 144 physical pixels, from the desktop origin.
		/// </summary>
		double Top { get; set; }

		double Left { get; set; }

		/// <summary>
		/// Gives the size and position the window returns to from minimized or maximized; a Window
		/// reports Rect.Empty here until it has been shown.
		/// </summary>
		System.Windows.Rect RestoreBounds { get; }

		/// <summary>
		/// CenterOwner places the window over Owner, so Owner has to be set before the window is
		/// shown for it to take effect.
		/// </summary>
		System.Windows.WindowStartupLocation WindowStartupLocation { get; set; }

		bool ShowInTaskbar { get; set; }

		bool IsActive { get; }

		/// <summary>
		/// An owned Window stays above its owner and is minimized and closed with it; a Window
		/// throws InvalidOperationException when made its own owner or given an owner that has
		/// never been shown.
		/// </summary>
		System.Windows.Window Owner { get; set; }

		System.Windows.WindowCollection OwnedWindows { get; }

		/// <summary>
		/// A Window throws InvalidOperationException when this is set unless it was opened with
		/// ShowDialog; setting it on such a window closes it and becomes ShowDialog's return value.
		/// </summary>
		System.Nullable<bool> DialogResult { get; set; }

		System.Windows.WindowStyle WindowStyle { get; set; }

		System.Windows.WindowState WindowState { get; set; }

		System.Windows.ResizeMode ResizeMode { get; set; }

		bool Topmost { get; set; }

		bool ShowActivated { get; set; }

		/// <summary>
		/// Content can be any object: a UIElement is rendered directly, and other values are
		/// rendered through ContentTemplate or ContentTemplateSelector, or as text formatted with
		/// ContentStringFormat.
		/// </summary>
		object Content { get; set; }

		bool HasContent { get; }

		System.Windows.DataTemplate ContentTemplate { get; set; }

		System.Windows.Controls.DataTemplateSelector ContentTemplateSelector { get; set; }

		string ContentStringFormat { get; set; }

		Brush BorderBrush { get; set; }

		Thickness BorderThickness { get; set; }

		Brush Background { get; set; }

		Brush Foreground { get; set; }

		FontFamily FontFamily { get; set; }

		/// <summary>
		/// FontSize is in device-independent units, and the font settings are inherited by text
		/// elements inside the content unless those elements set their own.
		/// </summary>
		double FontSize { get; set; }

		System.Windows.FontStretch FontStretch { get; set; }

		System.Windows.FontStyle FontStyle { get; set; }

		System.Windows.FontWeight FontWeight { get; set; }

		System.Windows.HorizontalAlignment HorizontalContentAlignment { get; set; }

		System.Windows.VerticalAlignment VerticalContentAlignment { get; set; }

		int TabIndex { get; set; }

		bool IsTabStop { get; set; }

		Thickness Padding { get; set; }

		System.Windows.Controls.ControlTemplate Template { get; set; }

		System.Windows.Style Style { get; set; }

		bool OverridesDefaultStyle { get; set; }

		bool UseLayoutRounding { get; set; }

		System.Windows.TriggerCollection Triggers { get; }

		System.Windows.DependencyObject TemplatedParent { get; }

		System.Windows.ResourceDictionary Resources { get; set; }

		/// <summary>
		/// DataContext is inherited down the element tree, so bindings in the content that name no
		/// source resolve against it; DataContextChanged reports each replacement.
		/// </summary>
		object DataContext { get; set; }

		System.Windows.Data.BindingGroup BindingGroup { get; set; }

		System.Windows.Markup.XmlLanguage Language { get; set; }

		string Name { get; set; }

		object Tag { get; set; }

		System.Windows.Input.InputScope InputScope { get; set; }

		/// <summary>
		/// ActualWidth and ActualHeight are results of the last layout pass and stay 0 until the
		/// element has been arranged, while Width and Height are only requested sizes.
		/// </summary>
		double ActualWidth { get; }

		double ActualHeight { get; }

		System.Windows.Media.Transform LayoutTransform { get; set; }

		/// <summary>
		/// The default NaN for Width and Height means no explicit size, and MinWidth/MaxWidth clamp
		/// the result, so Width 500 with MaxWidth 400 lays out at 400.
		/// </summary>
		double Width { get; set; }

		double MinWidth { get; set; }

		double MaxWidth { get; set; }

		double Height { get; set; }

		double MinHeight { get; set; }

		double MaxHeight { get; set; }

		System.Windows.FlowDirection FlowDirection { get; set; }

		Thickness Margin { get; set; }

		System.Windows.HorizontalAlignment HorizontalAlignment { get; set; }

		System.Windows.VerticalAlignment VerticalAlignment { get; set; }

		System.Windows.Style FocusVisualStyle { get; set; }

		System.Windows.Input.Cursor Cursor { get; set; }

		bool ForceCursor { get; set; }

		/// <summary>
		/// IsInitialized turns true at EndInit, before the element is in a rendered tree; IsLoaded
		/// turns true later, when the Loaded event is raised.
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

		System.Windows.Size DesiredSize { get; }

		bool IsMeasureValid { get; }

		bool IsArrangeValid { get; }

		System.Windows.Size RenderSize { get; set; }

		System.Windows.Media.Transform RenderTransform { get; set; }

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
		/// Opacity runs from 0 (fully transparent) to 1 (opaque) and multiplies down the tree, so
		/// 0.5 on the window and 0.5 on a child draws the child at 0.25.
		/// </summary>
		double Opacity { get; set; }

		System.Windows.Media.Brush OpacityMask { get; set; }

		System.Windows.Media.Effects.BitmapEffect BitmapEffect { get; set; }

		System.Windows.Media.Effects.Effect Effect { get; set; }

		System.Windows.Media.Effects.BitmapEffectInput BitmapEffectInput { get; set; }

		System.Windows.Media.CacheMode CacheMode { get; set; }

		string Uid { get; set; }

		/// <summary>
		/// Hidden keeps the element's layout space while Collapsed gives it up; IsVisible is false
		/// in both cases, and also when an ancestor is not visible.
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
		/// The Dispatcher is bound to the thread that created the object; other threads must
		/// marshal calls through it, for example with Dispatcher.Invoke.
		/// </summary>
		System.Windows.Threading.Dispatcher Dispatcher { get; }

		event System.EventHandler SourceInitialized;

		event System.EventHandler Activated;

		event System.EventHandler Deactivated;

		event System.EventHandler StateChanged;

		event System.EventHandler LocationChanged;

		/// <summary>
		/// Of the two close events, only Closing can stop the close, by setting
		/// CancelEventArgs.Cancel to true; Closed follows only if no handler cancelled.
		/// </summary>
		event System.ComponentModel.CancelEventHandler Closing;

		event System.EventHandler Closed;

		event System.EventHandler ContentRendered;

		bool ShouldSerializeContent();

		/// <summary>
		/// ToString, Equals and GetHashCode repeat members that every type inherits from object, so
		/// any implementing class meets them without declaring anything.
		/// </summary>
		string ToString();

		event System.Windows.Input.MouseButtonEventHandler PreviewMouseDoubleClick;

		event System.Windows.Input.MouseButtonEventHandler MouseDoubleClick;

		bool ShouldSerializeStyle();

		/// <summary>
		/// ApplyTemplate builds the visual tree from Template and returns false when no new visuals
		/// were added; OnApplyTemplate is what a Window calls once that tree has been built.
		/// </summary>
		bool ApplyTemplate();

		void OnApplyTemplate();

		/// <summary>
		/// The BeginStoryboard overloads start a storyboard on this element; HandoffBehavior
		/// chooses whether it replaces or composes with running animations, and isControllable must
		/// be true for the storyboard to be paused or stopped later.
		/// </summary>
		void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard);

		void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);

		void BeginStoryboard(System.Windows.Media.Animation.Storyboard storyboard, System.Windows.Media.Animation.HandoffBehavior handoffBehavior, bool isControllable);

		bool ShouldSerializeTriggers();

		bool ShouldSerializeResources();

		/// <summary>
		/// FindResource searches this element, its ancestors, the application and then theme
		/// resources, and throws ResourceReferenceKeyNotFoundException when the key is absent;
		/// TryFindResource performs the same search and returns null instead.
		/// </summary>
		object FindResource(object resourceKey);

		object TryFindResource(object resourceKey);

		/// <summary>
		/// SetResourceReference makes the property follow the resource under that key and update
		/// when the resource is replaced, unlike a value read once with FindResource.
		/// </summary>
		void SetResourceReference(System.Windows.DependencyProperty dp, object name);

		System.Windows.Data.BindingExpression GetBindingExpression(System.Windows.DependencyProperty dp);

		System.Windows.Data.BindingExpressionBase SetBinding(System.Windows.DependencyProperty dp, System.Windows.Data.BindingBase binding);

		System.Windows.Data.BindingExpression SetBinding(System.Windows.DependencyProperty dp, string path);

		void BringIntoView();

		void BringIntoView(System.Windows.Rect targetRectangle);

		bool MoveFocus(System.Windows.Input.TraversalRequest request);

		System.Windows.DependencyObject PredictFocus(System.Windows.Input.FocusNavigationDirection direction);

		/// <summary>
		/// BeginInit and EndInit are used in pairs around property setup; on a Window, EndInit
		/// raises Initialized.
		/// </summary>
		void BeginInit();

		void EndInit();

		/// <summary>
		/// RegisterName adds the object to the nearest name scope so that FindName can return it;
		/// registering a name already in use throws ArgumentException, and UnregisterName removes
		/// the entry.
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

		event System.Windows.RoutedEventHandler Loaded;

		event System.Windows.RoutedEventHandler Unloaded;

		event System.Windows.Controls.ToolTipEventHandler ToolTipOpening;

		event System.Windows.Controls.ToolTipEventHandler ToolTipClosing;

		event System.Windows.Controls.ContextMenuEventHandler ContextMenuOpening;

		event System.Windows.Controls.ContextMenuEventHandler ContextMenuClosing;

		void ApplyAnimationClock(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationClock clock);

		void ApplyAnimationClock(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationClock clock, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);

		void BeginAnimation(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationTimeline animation);

		void BeginAnimation(System.Windows.DependencyProperty dp, System.Windows.Media.Animation.AnimationTimeline animation, System.Windows.Media.Animation.HandoffBehavior handoffBehavior);

		object GetAnimationBaseValue(System.Windows.DependencyProperty dp);

		bool ShouldSerializeInputBindings();

		bool ShouldSerializeCommandBindings();

		void RaiseEvent(System.Windows.RoutedEventArgs e);

		void AddHandler(System.Windows.RoutedEvent routedEvent, System.Delegate handler);

		void AddHandler(System.Windows.RoutedEvent routedEvent, System.Delegate handler, bool handledEventsToo);

		void RemoveHandler(System.Windows.RoutedEvent routedEvent, System.Delegate handler);

		void AddToEventRoute(System.Windows.EventRoute route, System.Windows.RoutedEventArgs e);

		void InvalidateMeasure();

		void InvalidateArrange();

		void InvalidateVisual();

		/// <summary>
		/// Layout runs Measure before Arrange; InvalidateMeasure or InvalidateArrange queue a new
		/// pass, and UpdateLayout runs pending passes synchronously.
		/// </summary>
		void Measure(System.Windows.Size availableSize);

		void Arrange(System.Windows.Rect finalRect);

		void UpdateLayout();

		System.Windows.Point TranslatePoint(System.Windows.Point point, System.Windows.UIElement relativeTo);

		System.Windows.IInputElement InputHitTest(System.Windows.Point point);

		bool CaptureMouse();

		void ReleaseMouseCapture();

		bool CaptureStylus();

		void ReleaseStylusCapture();

		bool Focus();

		bool CaptureTouch(System.Windows.Input.TouchDevice touchDevice);

		bool ReleaseTouchCapture(System.Windows.Input.TouchDevice touchDevice);

		void ReleaseAllTouchCaptures();

		/// <summary>
		/// Each Preview event tunnels from the root toward the element under the input before its
		/// paired event bubbles back up, so a Preview handler that marks the event Handled keeps
		/// the paired handlers from running unless they were added with handledEventsToo.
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

		event System.EventHandler LayoutUpdated;

		event System.Windows.RoutedEventHandler GotFocus;

		event System.Windows.RoutedEventHandler LostFocus;

		event System.Windows.DependencyPropertyChangedEventHandler IsEnabledChanged;

		event System.Windows.DependencyPropertyChangedEventHandler IsHitTestVisibleChanged;

		event System.Windows.DependencyPropertyChangedEventHandler IsVisibleChanged;

		event System.Windows.DependencyPropertyChangedEventHandler FocusableChanged;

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
		/// PointToScreen and PointFromScreen convert between this element's coordinates and screen
		/// pixels, and throw InvalidOperationException while the element has no PresentationSource,
		/// such as before the window is shown.
		/// </summary>
		System.Windows.Point PointToScreen(System.Windows.Point point);

		System.Windows.Point PointFromScreen(System.Windows.Point point);

		bool Equals(object obj);

		int GetHashCode();

		/// <summary>
		/// SetValue writes a local value, which can displace a binding on that property;
		/// SetCurrentValue changes the effective value while keeping bindings and the value source
		/// in place.
		/// </summary>
		object GetValue(System.Windows.DependencyProperty dp);

		void SetValue(System.Windows.DependencyProperty dp, object value);

		void SetCurrentValue(System.Windows.DependencyProperty dp, object value);

		void SetValue(System.Windows.DependencyPropertyKey key, object value);

		void ClearValue(System.Windows.DependencyProperty dp);

		void ClearValue(System.Windows.DependencyPropertyKey key);

		void CoerceValue(System.Windows.DependencyProperty dp);

		void InvalidateProperty(System.Windows.DependencyProperty dp);

		/// <summary>
		/// ReadLocalValue returns DependencyProperty.UnsetValue when no local value is set, unlike
		/// GetValue, which falls back to styles, inheritance or the default.
		/// </summary>
		object ReadLocalValue(System.Windows.DependencyProperty dp);

		System.Windows.LocalValueEnumerator GetLocalValueEnumerator();

		/// <summary>
		/// CheckAccess returns whether the calling thread owns Dispatcher; VerifyAccess throws
		/// InvalidOperationException in exactly the case where CheckAccess would return false.
		/// </summary>
		bool CheckAccess();

		void VerifyAccess();
	}
}
