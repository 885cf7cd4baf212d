/*
 * Lets items of a WPF ListBox be dragged to a new position in the same list or into another
 * ListBox, with an optional mode that moves every selected ISelectable item together. Setting
 * IsDragElement on an element hooks its left mouse press, and the press handler chooses single or
 * multi-select mode from the ListBox ancestors and starts a DragHandler or MultiSelectDragHandler
 * on the item container under the press. The handler captures the mouse, moves a preview adorner
 * and slides neighbouring containers to show the insert gap, then on release moves items in the
 * bound IList (or in Items) and resets the slides. Multi-select tracking uses static state shared
 * by all list boxes: a SelectionContext holding the selected list, kept current by IsSelected
 * subscriptions, and a collectionChanging flag that silences those subscriptions while this code
 * changes selection or the list itself.
 */
using Ion.Tools.Common;
using Ion.Tools.Reactive;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Ion.Tools.WPF
{
	public static class ListBox
	{
		/// <summary>
		/// Inherited attached template; the accessors below take a ListBox, and the Inherits option
		/// lets elements inside it read the value too.
		/// </summary>
		public static readonly DependencyProperty GroupTemplateProperty = DependencyProperty.RegisterAttached("GroupTemplate", typeof(DataTemplate), typeof(ListBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		public static void SetGroupTemplate(System.Windows.Controls.ListBox listbox, DataTemplate value)
		{
			listbox.SetValue(GroupTemplateProperty, value);
		}

		public static DataTemplate GetGroupTemplate(System.Windows.Controls.ListBox listbox)
		{
			return listbox.GetValue(GroupTemplateProperty) as DataTemplate;
		}

		/// <summary>
		/// Read by MultiSelectDragHandler.BeginDrag to build the multi-item preview;
		/// OverridesInheritanceBehavior lets the inherited value pass elements whose
		/// InheritanceBehavior would otherwise stop inheritance.
		/// </summary>
		public static readonly DependencyProperty MultiSelectTemplateProperty = DependencyProperty.RegisterAttached("MultiSelectTemplate", typeof(DataTemplate), typeof(ListBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.OverridesInheritanceBehavior));

		public static void SetMultiSelectTemplate(System.Windows.Controls.ListBox listbox, DataTemplate value)
		{
			listbox.SetValue(MultiSelectTemplateProperty, value);
		}

		public static DataTemplate GetMultiSelectTemplate(System.Windows.Controls.ListBox listbox)
		{
			return listbox.GetValue(MultiSelectTemplateProperty) as DataTemplate;
		}

		/// <summary>
		/// Set to true on any UIElement, typically inside an item template, to make pressing it
		/// start a drag; setting it back to false removes the hook.
		/// </summary>
		public static readonly DependencyProperty IsDragElementProperty = DependencyProperty.RegisterAttached("IsDragElement", typeof(bool),
			typeof(ListBox), new FrameworkPropertyMetadata(false, OnIsDragElementPropertyChanged));

		public static bool GetIsDragElement(DependencyObject d)
		{
			return (bool)d.GetValue(IsDragElementProperty);
		}

		public static void SetIsDragElement(DependencyObject d, bool value)
		{
			d.SetValue(IsDragElementProperty, value);
		}

		private static void OnIsDragElementPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The cast requires a UIElement target. WPF raises this callback only when the value
			// really changes, so the handler is never added twice.
			UIElement element = (UIElement)d;
			if ((bool)e.NewValue == true)
			{
				element.MouseLeftButtonDown += Element_MouseLeftButtonDown;
			}
			else
			{
				element.MouseLeftButtonDown -= Element_MouseLeftButtonDown;
			}
		}

		/// <summary>
		/// Finds the first MultiSelectTemplate among the collected ListBox ancestors and copies it
		/// to those that have none, so whichever ListBox ends up as drag source can read it. Throws
		/// when none of them defines a template.
		/// </summary>
		private static void SetMultiSelectTemplateCascade(List<DependencyObject> parentListBoxes)
		{
			DataTemplate template = GetMultiSelectTemplateFromAncestors(parentListBoxes);
			if (template != null)
			{
				SetMultiSelectTemplateToAncestors(parentListBoxes, template);
				return;
			}

			throw new ArgumentException("Define ListBox.AdornerTemplate property for ListBox");

			DataTemplate GetMultiSelectTemplateFromAncestors(List<DependencyObject> parents)
			{
				foreach (DependencyObject parent in parents)
				{
					if (parent is System.Windows.Controls.ListBox listBox && GetMultiSelectTemplate(listBox) is DataTemplate found)
					{
						return found;
					}
				}

				return null;
			}

			void SetMultiSelectTemplateToAncestors(List<DependencyObject> parents, DataTemplate value)
			{
				foreach (DependencyObject parent in parents)
				{
					// Fills only empty slots and never overwrites a template a ListBox already
					// has.
					if (parent is System.Windows.Controls.ListBox listBox && GetMultiSelectTemplate(listBox) == null)
					{
						SetMultiSelectTemplate(listBox, value);
					}
				}
			}
		}

		/// <summary>
		/// Collects ListBox ancestors up to and including the first one with MultiSelect true, and
		/// the break stops the walk there. Example: an inner ListBox without MultiSelect inside an
		/// outer one with it gives both in the list and multiSelect true, so the inner one receives
		/// the outer one's template.
		/// </summary>
		private static void Element_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			UIElement element = (UIElement)sender;
			bool multiSelect = false;
			List<DependencyObject> ancestors = new List<DependencyObject>();

			foreach (DependencyObject ancestor in element.FindAncestors<System.Windows.Controls.ListBox>())
			{
				ancestors.Add(ancestor);
				// GetMultiSelect returns a nullable bool, so comparing with true treats null as
				// off.
				if (GetMultiSelect(ancestor) == true)
				{
					multiSelect = true;
					break;
				}
			}

			if (multiSelect)
			{
				SetMultiSelectTemplateCascade(ancestors);
			}

			// The drag runs on the ListBox returned by FindVisualParent, which need not be the one
			// where MultiSelect was set; this is why the template was cascaded first.
			System.Windows.Controls.ListBox listBox = element.FindVisualParent<System.Windows.Controls.ListBox>("");
			if (listBox != null)
			{
				// Only a press inside an item container starts a drag; a press elsewhere in the
				// ListBox gives null and does nothing.
				if (GetItemContainer(listBox, element) is FrameworkElement container)
				{
					if (multiSelect)
					{
						new MultiSelectDragHandler(listBox).BeginDrag(container);
					}
					else
					{
						new DragHandler(listBox).BeginDrag(container);
					}
				}
			}
		}

		/// <summary>
		/// Climbs visual parents from child until the next parent is the panel hosting the item
		/// containers, then returns that child as the item's container. The panel is taken as the
		/// visual parent of container 0, so an empty list gives null, and so does a walk that
		/// reaches the root without meeting the panel.
		/// </summary>
		private static UIElement GetItemContainer(ItemsControl itemsControl, UIElement child)
		{
			if (itemsControl.Items.Count > 0)
			{
				if (VisualTreeHelper.GetParent(itemsControl.ItemContainerGenerator.ContainerFromIndex(0)) is Panel panel)
				{
					UIElement parent;
					do
					{
						parent = VisualTreeHelper.GetParent(child) as UIElement;
						if (parent == panel)
						{
							return child;
						}

						child = parent;
					}
					while (parent != null);
				}
			}

			return null;
		}

		/// <summary>
		/// Per-container storyboard kept on the element so TranslateItem can reuse one animation
		/// for it.
		/// </summary>
		private static readonly DependencyProperty dragPreviewStoryboardProperty = DependencyProperty.RegisterAttached("Private_dragPreviewStoryboard", typeof(Storyboard), typeof(ListBox), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Holds the active handler on the source ListBox while a drag runs and is cleared on mouse
		/// up.
		/// </summary>
		private static readonly DependencyProperty dragDataProperty = DependencyProperty.RegisterAttached("Private_DragData", typeof(DragHandler), typeof(ListBox), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Name of a visual ancestor that bounds a drag; when set, any ListBox under it can receive
		/// the drop.
		/// </summary>
		public static readonly DependencyProperty DragScopeElementNameProperty = DependencyProperty.RegisterAttached("DragScopeElementName", typeof(string), typeof(ListBox), new FrameworkPropertyMetadata(null));

		public static string GetDragScopeElementName(DependencyObject d)
		{
			return d.GetValue(DragScopeElementNameProperty) as string;
		}

		public static void SetDragScopeElementName(DependencyObject d, string value)
		{
			d.SetValue(DragScopeElementNameProperty, value);
		}

		/// <summary>
		/// Turning this on starts selection tracking for the bound items; turning it off stops it.
		/// </summary>
		public static readonly DependencyProperty MultiSelectProperty = DependencyProperty.RegisterAttached("MultiSelect", typeof(bool), typeof(ListBox), new FrameworkPropertyMetadata(false, OnMultiSelectPropertyChanged));

		public static bool? GetMultiSelect(DependencyObject d)
		{
			return d.GetValue(MultiSelectProperty) as bool?;
		}

		public static void SetMultiSelect(DependencyObject d, bool value)
		{
			d.SetValue(MultiSelectProperty, value);
		}

		/// <summary>
		/// True while this code changes IsSelected values or the list itself, so the subscription
		/// in SubscribeSelectedChangedForNode ignores those changes instead of re-entering
		/// SelectedChanged.
		/// </summary>
		private static bool collectionChanging = false;
		/// <summary>
		/// Checked by the TakeUntil in SubscribeSelectedChangedForNode so those subscriptions end
		/// once it is true; reset to false when MultiSelect is switched on again.
		/// </summary>
		private static bool onSelectedChangedCleared = false;
		/// <summary>
		/// One context is shared by all list boxes, so enabling MultiSelect on another ListBox
		/// replaces the previous context.
		/// </summary>
		private static Context SelectionContext { get; set; }

		private static void DisposeSelectionContext()
		{
			SelectionContext?.Dispose();
		}

		/// <summary>
		/// The old context is disposed first so only one exists at a time.
		/// </summary>
		private static void InitializeSelectionContext()
		{
			DisposeSelectionContext();
			SelectionContext = new Context();
		}

		/// <summary>
		/// Handles multi selection of nodes on true
		/// </summary>
		private static void OnMultiSelectPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Targets that are not a ListBox are ignored.
			System.Windows.Controls.ListBox listBox = d as System.Windows.Controls.ListBox;
			if (listBox != null)
			{
				bool enabled = GetMultiSelect(d) == true;
				if (enabled == true)
				{
					onSelectedChangedCleared = false;
					InitializeSelectionContext();

					// With items already present the source is bound, so already-selected nodes
					// are collected and tracked right away.
					if (listBox.Items.Any() == true)
					{
						// With no items yet, setup waits for the first collection change; that
						// handler removes itself after it runs.
						InitializeSelectedChangedForDataSource(listBox.Items);
					}
					else
					{
						((INotifyCollectionChanged)listBox.Items).CollectionChanged += OnBindingAttached;
					}
				}
				else
				{
					// Set before disposing so pending subscriptions stop at their next check.
					onSelectedChangedCleared = true;

					//if multiSelect is disabled dispose of the SelectionContext
					DisposeSelectionContext();

					((INotifyCollectionChanged)listBox.Items).CollectionChanged -= OnBindingAttached;
				}
			}
		}

		#region onSelectedChanged logic

		/// <summary>
		/// Stores an empty selection list when the context holds none; with no context at all both
		/// steps do nothing because of the null-conditional calls.
		/// </summary>
		private static void InitSelectionContextIfNonExistent()
		{
			if (SelectionContext?.Get<List<ISelectable>>().FirstOrDefault() == null)
			{
				SelectionContext?.Set(new List<ISelectable>());
			}
		}

		/// <summary>
		/// Keeps the shared selection list in step with one item's IsSelected change. Selecting an
		/// item whose parent differs from any listed item's parent deselects those items and
		/// restarts the list with it; otherwise the list is rebuilt from the parent's selected
		/// children in child order. Example: siblings A, B, C under P with list [C]; selecting A
		/// gives [A, C], and then selecting X under Q sets A and C to unselected and leaves [X].
		/// </summary>
		private static void SelectedChanged(ISelectable item)
		{

			// Set so the IsSelected writes below do not call back into this method through the
			// subscription.
			collectionChanging = true;
			InitSelectionContextIfNonExistent();

			List<ISelectable> list = SelectionContext?.Get<List<ISelectable>>().FirstOrDefault();

			if (list != null)
			{
				if (item.IsSelected)
				{
					// Requires the item to implement IChild.
					object itemParent = (item as IChild).Parent;

					//clear selection if there's a change in parent
					if (list.Cast<IChild>().Any(i => !i.Parent.Equals(itemParent)))
					{
						foreach (ISelectable child in list)
						{
							child.IsSelected = false;
						}

						list.Clear();
						list.Add(item);
					}
					else
					{
						IChild childItem = item as IChild;
						// With a null parent the list is left as it was.
						if (childItem.Parent != null)
						{
							IParent parent = childItem.Parent as IParent;
							// A snapshot of the children, so IndexOf in the ordering works on a
							// fixed sequence; the parent must implement IParent.
							List<object> childList = parent.Children.ToList();
							list.Clear();
							list.AddRange(childList
								.Cast<ISelectable>()
								.Where(i => i.IsSelected)
								.OrderBy(i => childList.IndexOf(i))
								.ToList());
						}
					}
				}
				else
				{
					TryRemoveItem(list, item);
				}
			}

			collectionChanging = false;
		}

		private static void SubscribeSelectedChangedForNode(List<ISelectable> items)
		{
			// Subscribes to IsSelected changes of these items through OnItemPropertyChanged and
			// drops changes raised while collectionChanging is true.
			items
				.OnItemPropertyChanged(i => i.IsSelected)
				.TakeUntil(_ => onSelectedChangedCleared == true)
				.Subscribe(i =>
				{
					if (collectionChanging == false)
					{
						SelectedChanged(i);
					}
				});
		}

		/// <summary>
		/// Subscribes each level of the tree separately by recursing into children, so nested nodes
		/// are tracked too; every child must be castable to ISelectable.
		/// </summary>
		private static void SubscribeToIsSelectedChanges(List<ISelectable> items)
		{
			SubscribeSelectedChangedForNode(items);

			foreach (IParent parent in items.OfType<IParent>())
			{
				if (parent.Children.Any())
				{
					SubscribeToIsSelectedChanges(parent.Children.Cast<ISelectable>().ToList());
				}
			}
		}

		/// <summary>
		/// Lazy depth-first walk yielding a selected node before its selected descendants; children
		/// of unselected parents are still searched.
		/// </summary>
		private static IEnumerable<ISelectable> GetSelectedNodes(IEnumerable<ISelectable> nodes)
		{
			foreach (ISelectable node in nodes)
			{
				if (node.IsSelected)
				{
					yield return node;
				}

				if (node is IParent parent)
				{
					foreach (ISelectable childNode in GetSelectedNodes(parent.Children.Cast<ISelectable>()))
					{
						yield return childNode;
					}
				}
			}
		}

		/// <summary>
		/// Seeds the selection list with nodes already selected in the bound source, then
		/// subscribes to later IsSelected changes.
		/// </summary>
		private static void InitializeSelectedChangedForDataSource(ItemCollection collection)
		{
			if (collection.SourceCollection is IEnumerable<ISelectable>)
			{
				// Snapshot of the top-level items at this moment; items added to the source later
				// get no subscription from this call.
				List<ISelectable> items = (collection.SourceCollection as IEnumerable<ISelectable>).Cast<ISelectable>().ToList();

				foreach (ISelectable selectableNode in GetSelectedNodes(items))
				{
					// Called per node but creates the list only when none exists yet.
					InitSelectionContextIfNonExistent();
					SelectionContext?.Get<List<ISelectable>>().FirstOrDefault().Add(selectableNode);
				}

				SubscribeToIsSelectedChanges(items);
			}
			else
			{
				throw new ArgumentException("MultiSelect option can only be used on collections of ISelectable interface.");
			}
		}

		/// <summary>
		/// One-shot handler: it unsubscribes before running setup so later collection changes do
		/// not repeat it.
		/// </summary>
		private static void OnBindingAttached(object sender, EventArgs args)
		{
			if (sender is ItemCollection items)
			{
				((INotifyCollectionChanged)items).CollectionChanged -= OnBindingAttached;
				InitializeSelectedChangedForDataSource(items);
			}
		}

		private static void TryRemoveItem(List<ISelectable> list, ISelectable child)
		{
			if (list.Contains(child))
			{
				list.Remove(child);
			}
		}
		#endregion



		/// <summary>
		/// Read-only flag set on list boxes under the mouse during a scoped drag and cleared by
		/// ResetTransforms; styles can bind to it to highlight drop targets.
		/// </summary>
		private static readonly DependencyPropertyKey showingAsDropTargetPropertyKey = DependencyProperty.RegisterAttachedReadOnly("ShowingAsDropTarget", typeof(bool), typeof(ListBox), new FrameworkPropertyMetadata(false));
		public static readonly DependencyProperty ShowingAsDropTargetProperty = showingAsDropTargetPropertyKey.DependencyProperty;
		public static bool GetShowingAsDropTarget(DependencyObject d)
		{
			return (bool)d.GetValue(ShowingAsDropTargetProperty);
		}
		private static void SetShowingAsDropTarget(DependencyObject d, bool value)
		{
			d.SetValue(showingAsDropTargetPropertyKey, value);
		}

		#region DragHandler

		/// <summary>
		/// One instance per drag, created on press; it lives through its event subscriptions and
		/// dragDataProperty until mouse up.
		/// </summary>
		private class DragHandler
		{
			protected readonly System.Windows.Controls.ListBox SourceListBox;
			protected readonly FrameworkElement Scope;

			protected bool IsDragging;
			protected FrameworkElement DragItem;
			/// <summary>
			/// Index of the dragged container in the source list when the drag began.
			/// </summary>
			protected int DragItemIndex;
			protected DragPreviewAdorner DragAdorner;
			protected Point MouseDownPoint;
			/// <summary>
			/// Index at which the item will be inserted in the target list, updated by
			/// PreviewInsert.
			/// </summary>
			protected int DragInsertIndex;
			protected System.Windows.Controls.ListBox TargetListBox;
			/// <summary>
			/// The last hovered container and quadrant let mouse moves skip recomputing while the
			/// pointer stays in the same place.
			/// </summary>
			protected FrameworkElement LastMouseOverItem;
			protected ReorderQuadrant LastMouseOverQuadrant;
			protected ReorderPlacement LastMoveOverPlacement;
			protected AdornerLayer AdorderLayerCache;

			/// <summary>
			/// Only the top/bottom half decides placement; the left/right half only triggers a
			/// recompute when it changes.
			/// </summary>
			protected enum ReorderQuadrant
			{
				TopLeft,
				TopRight,
				BottomLeft,
				BottomRight
			}

			protected enum ReorderPlacement
			{
				Before,
				After
			}

			/// <summary>
			/// Fetched on first use from Scope, or from the source ListBox without one, then cached
			/// for the handler's life.
			/// </summary>
			protected AdornerLayer AdornerLayer
			{
				get
				{
					FrameworkElement scope = Scope ?? SourceListBox;
					return AdorderLayerCache ?? (AdorderLayerCache = AdornerLayer.GetAdornerLayer(scope));
				}
			}

			/// <summary>
			/// Looks up the scope element by name among visual parents; a null or empty name leaves
			/// Scope null, so drops stay within the source list.
			/// </summary>
			public DragHandler(System.Windows.Controls.ListBox listbox)
			{
				SourceListBox = listbox;

				string scope = ListBox.GetDragScopeElementName(listbox);
				if (scope != null && !string.IsNullOrEmpty(scope))
				{
					Scope = (FrameworkElement)listbox.FindVisualParent<FrameworkElement>(scope);
				}
			}

			public virtual void BeginDrag(FrameworkElement dragContainer)
			{
				DragItem = dragContainer;
				if (DragItem == null)
				{
					return;
				}

				// Both indexes start at the item's own index, so releasing without moving
				// reinserts it in place.
				DragInsertIndex = DragItemIndex = SourceListBox.ItemContainerGenerator.IndexFromContainer(DragItem);
				// -1 means the container is not one of this ListBox's generated containers, so no
				// drag starts.
				if (DragItemIndex == -1)
				{
					return;
				}

				// The preview is not hit-testable, so InputHitTest during moves finds the items
				// beneath it.
				DragAdorner = new DragPreviewAdorner(DragItem, DragItem)
				{
					IsHitTestVisible = false,
				};

				AdornerLayer.Add(DragAdorner);
				// Hidden rather than Collapsed keeps the item's layout slot, so other containers
				// keep their positions and only slide by transforms.
				DragItem.Visibility = Visibility.Hidden;

				MouseDownPoint = Mouse.GetPosition(SourceListBox);
				// Capture keeps MouseMove and MouseUp arriving at the source even when the pointer
				// is over another ListBox.
				Mouse.Capture(SourceListBox);

				IsDragging = true;
				TargetListBox = SourceListBox;
				SourceListBox.MouseMove += Listbox_MouseMove;
				SourceListBox.MouseUp += Listbox_MouseUp;
				SourceListBox.SetValue(dragDataProperty, this);
			}

			protected virtual void Listbox_MouseMove(object sender, MouseEventArgs e)
			{
				if (IsDragging == false || DragAdorner == null)
				{
					return;
				}

				System.Windows.Controls.ListBox ctrl = SourceListBox;

				Point cur = e.GetPosition(SourceListBox);
				// The preview moves by the distance from the press point in source coordinates.
				// Example: press at (10,40) and pointer at (10,90) give OffsetY 50.
				DragAdorner.OffsetX = cur.X - MouseDownPoint.X;
				DragAdorner.OffsetY = cur.Y - MouseDownPoint.Y;

				// With a scope, candidates are the scope itself if it is a ListBox plus its
				// ListBox descendants; those not under the pointer are reset, those under it are
				// flagged, and the last hit becomes the target.
				if (Scope != null)
				{
					List<System.Windows.Controls.ListBox> controls = new List<System.Windows.Controls.ListBox>();
					if (Scope is System.Windows.Controls.ListBox listBox)
					{
						controls.Add(listBox);
					}

					controls.AddRange(Scope.FindVisualChildren<System.Windows.Controls.ListBox>() ?? new[] { SourceListBox });
					controls.Where(c => VisualTreeHelper.HitTest(c, e.GetPosition(c)) == null).ForEach(ResetTransforms);

					List<(System.Windows.Controls.ListBox listBox, Point position)> hitTargetCons = new List<(System.Windows.Controls.ListBox listBox, Point position)>(controls
						.Select(t => new { t, targetPosition = e.GetPosition(t) })
						.Select(c => new { c, hitTestResult = VisualTreeHelper.HitTest(c.t, c.targetPosition) })
						.Where(c => c.hitTestResult != null)
						.Select(c => (c.c.t, c.c.targetPosition)));

					hitTargetCons.ForEach(c => SetShowingAsDropTarget(c.listBox, true));
					(System.Windows.Controls.ListBox listBox, Point position) lastHit = hitTargetCons.LastOrDefault();
					ctrl = lastHit.listBox;
					cur = lastHit.position;
				}
				UIElement el = ctrl?.InputHitTest(cur) as UIElement;

				if (el != null)
				{
					TargetListBox = ctrl;

					if (GetItemContainer(ctrl, el) is FrameworkElement item)
					{
						Point itemPos = Mouse.GetPosition(item);
						ReorderQuadrant quadrant = PointToQuadrant(item, itemPos);
						// Recomputes only when the hovered item or quadrant changes, so animations
						// are not restarted on every mouse move.
						if (item != LastMouseOverItem || quadrant != LastMouseOverQuadrant)
						{
							LastMoveOverPlacement = quadrant == ReorderQuadrant.TopLeft || quadrant == ReorderQuadrant.TopRight ? ReorderPlacement.Before : ReorderPlacement.After;

							PreviewInsert(ctrl, item, LastMoveOverPlacement);
							LastMouseOverItem = item;
							LastMouseOverQuadrant = quadrant;
						}
					}
				}
				else
				{
					// Pointer over no element of a ListBox: a release now drops back into the
					// source list.
					TargetListBox = SourceListBox;
				}
			}

			/// <summary>
			/// Ends the drag: removes the preview, moves the item in the data, resets slides, and
			/// always detaches the handlers even when no drag was running.
			/// </summary>
			protected virtual void Listbox_MouseUp(object sender, MouseButtonEventArgs e)
			{
				if (IsDragging)
				{
					SourceListBox.ReleaseMouseCapture();
					if (DragAdorner != null)
					{
						AdornerLayer.Remove(DragAdorner);
					}

					IsDragging = false;
					DragItem.Visibility = Visibility.Visible;

					// Same-list drop. Example: [A,B,C,D], dragging A below C gives a
					// DragInsertIndex of 3 in PreviewInsert, lowered to 2; removing A gives
					// [B,C,D] and inserting at 2 gives [B,C,A,D].
					if (SourceListBox.Equals(TargetListBox))
					{
						//If the ItemsSource is a list, use it
						if (SourceListBox.ItemsSource is IList list && DragItem is ContentControl content)
						{
							//remove & reinsert item to force up any change listeners on the ItemsSource to make them get redrawn
							//e.g., <CollectionViewSource.SortDescriptions/>
							object item = content.Content;

							// Nothing moves when the item already sits at the insert index.
							if (list.IndexOf(item) != DragInsertIndex)
							{
								list.Remove(item);
								// An index at or past the end appends.
								if (DragInsertIndex >= list.Count)
								{
									list.Add(item);
								}
								else
								{
									list.Insert(DragInsertIndex, item);
								}
							}

						}
						//else try to insert it into the ItemControl
						else if (SourceListBox.ItemsSource == null)
						{
							SourceListBox.Items.Remove(DragItem);
							SourceListBox.Items.Insert(DragInsertIndex, DragItem);
						}
					}
					else
					{

						//If the ItemsSource is a list, use it
						if (SourceListBox.ItemsSource is IList sourceList
							&& TargetListBox?.ItemsSource is IList targetList
							&& DragItem is ContentControl content)
						{
							object item = content.Content;
							sourceList.Remove(item);
							if (DragInsertIndex >= targetList.Count)
							{
								targetList.Add(item);
							}
							else
							{
								targetList.Insert(DragInsertIndex, item);
							}
						}
						//else try to insert it into the ItemControl
						else if (SourceListBox.ItemsSource == null)
						{
							SourceListBox.Items.Remove(DragItem);
							TargetListBox.Items.Insert(DragInsertIndex, DragItem);
						}
					}

					// Resets every ListBox in the scope, or only the source, so containers slide
					// back to offset 0 and drop-target flags clear.
					IEnumerable<System.Windows.Controls.ListBox> c = Scope?.FindVisualChildren<System.Windows.Controls.ListBox>() ?? new [] { SourceListBox };
					List<System.Windows.Controls.ListBox> controls = new List<System.Windows.Controls.ListBox>(c);
					controls.ForEach(ResetTransforms);
					e.Handled = true;
				}

				// Sentinel values so stale indexes are not mistaken for real ones.
				DragInsertIndex = DragItemIndex = int.MinValue;
				DragItem = LastMouseOverItem = null;

				TargetListBox = null;
				SourceListBox.MouseMove -= Listbox_MouseMove;
				SourceListBox.MouseUp -= Listbox_MouseUp;
				SourceListBox.SetValue(dragDataProperty, null);
			}

			/// <summary>
			/// Snaps every generated container back to offset 0 with zero duration and clears the
			/// drop-target flag.
			/// </summary>
			protected virtual void ResetTransforms(System.Windows.Controls.ListBox listbox)
			{
				for (int i = 0; i < listbox.Items.Count; i++)
				{
					if (listbox.ItemContainerGenerator.ContainerFromIndex(i) is FrameworkElement item)
					{
						TranslateItem(item, 0, 0, Orientation.Vertical);
					}
				}

				SetShowingAsDropTarget(listbox, false);
			}

			/// <summary>
			/// Sets DragInsertIndex from the hovered container and slides containers to preview the
			/// result. In the source list, items between the old and new positions move one item
			/// height the other way to close the gap; in another list, items at or after the insert
			/// index move down to open one. Example: in the source, DragItemIndex 1 and the lower
			/// half of item 3 give index 4, items 2 and 3 slide up, and the index is then lowered
			/// to 3.
			/// </summary>
			protected virtual void PreviewInsert(System.Windows.Controls.ListBox listbox, FrameworkElement relativeTo, ReorderPlacement placement)
			{
				if (IsDragging && DragItem != null && relativeTo != null)
				{
					int relativeIndex = listbox.ItemContainerGenerator.IndexFromContainer(relativeTo);
					// Lower half means after the hovered item, upper half means before it.
					int modifier = placement == ReorderPlacement.After ? 1 : 0;
					DragInsertIndex = relativeIndex + modifier;
					const int DURATION = 250;
					for (int i = 0; i < listbox.Items.Count; i++)
					{
						double dragItemOffset;
						if (SourceListBox.Equals(listbox))
						{
							// Every offset uses the dragged item's ActualHeight.
							if (i > DragItemIndex && i < DragInsertIndex)
							{
								//if (dragging forward) and we're at an item between the start/end padding by -1 * height
								dragItemOffset = -1 * DragItem.ActualHeight;
							}
							else if (i < DragItemIndex && i >= DragInsertIndex)
							{
								//if (dragging backward / up) and we're at an item between the finish/start padding by the height
								dragItemOffset = DragItem.ActualHeight;
							}
							else
							{
								//reset
								dragItemOffset = 0;
							}
						}
						else
						{
							if (i >= DragInsertIndex)
							{
								dragItemOffset = DragItem.ActualHeight;
							}
							else
							{
								dragItemOffset = 0;
							}
						}


						if (listbox.ItemContainerGenerator.ContainerFromIndex(i) is FrameworkElement container)
						{
							TranslateItem(container, dragItemOffset, DURATION, Orientation.Vertical);
						}
					}

					//if we were inserted ahead of our current position, then the insert will appear 1 (height of drag element) off from where we would intuitively expect it to go
					if (SourceListBox.Equals(TargetListBox) && DragInsertIndex > DragItemIndex)
					{
						DragInsertIndex--;
					}

				}
			}

			/// <summary>
			/// Keeps one storyboard per element with a single spline keyframe on
			/// TranslateTransform.Y; the first call builds it, and later calls reuse it with a new
			/// value and time and restart it.
			/// </summary>
			protected static void TranslateItem(FrameworkElement element, double delta, int milliseconds, Orientation orientation)
			{
				SplineDoubleKeyFrame keyFrame;
				Storyboard board = element.GetValue(dragPreviewStoryboardProperty) as Storyboard;
				if (board == null)
				{
					// Replaces any RenderTransform the container already had.
					element.RenderTransform = new TranslateTransform();
					DoubleAnimationUsingKeyFrames animation = new DoubleAnimationUsingKeyFrames();
					keyFrame = new SplineDoubleKeyFrame
					{
						KeySpline = new KeySpline(0, 0.7, 0.7, 1),
					};
					animation.KeyFrames.Add(keyFrame);
					Storyboard.SetTarget(animation, element);
					Storyboard.SetTargetProperty(animation, new PropertyPath("(RenderTransform).(TranslateTransform.Y)"));
					board = new Storyboard();
					board.Children.Add(animation);
					element.SetValue(dragPreviewStoryboardProperty, board);
				}
				else
				{
					// Single relies on the storyboard built above holding exactly one animation
					// with one keyframe.
					keyFrame = (board.Children.Cast<DoubleAnimationUsingKeyFrames>().Single().KeyFrames.Cast<SplineDoubleKeyFrame>().Single());
				}

				keyFrame.Value = delta;
				// Zero milliseconds, as ResetTransforms passes, jumps to the value at once.
				keyFrame.KeyTime = TimeSpan.FromMilliseconds(milliseconds);

				element.BeginStoryboard(board);
			}

			/// <summary>
			/// Splits the element into halves by its actual size; points on a midline count as
			/// bottom or right. Example: a 100x30 item and point (20,15) give BottomLeft, which
			/// means After.
			/// </summary>
			protected static ReorderQuadrant PointToQuadrant(FrameworkElement element, Point p)
			{
				if (p.Y >= element.ActualHeight / 2)
				{
					if (p.X >= element.ActualWidth / 2)
					{
						return ReorderQuadrant.BottomRight;
					}

					return ReorderQuadrant.BottomLeft;
				}

				if (p.X >= element.ActualWidth / 2)
				{
					return ReorderQuadrant.TopRight;
				}

				return ReorderQuadrant.TopLeft;
			}
		}



		/// <summary>
		/// Drags all selected items together, with a preview built from MultiSelectTemplate and the
		/// selected count.
		/// </summary>
		private class MultiSelectDragHandler : DragHandler
		{
			public MultiSelectDragHandler(System.Windows.Controls.ListBox listbox) : base(listbox)
			{
			}

			/// <summary>
			/// Walks sourceList in order and returns the item-level containers of items that are in
			/// the shared selection list; items selected elsewhere but absent from sourceList are
			/// skipped.
			/// </summary>
			private List<UIElement> GetSelectedFrameworkElements(IList sourceList)
			{
				List<UIElement> singleSelectItemContainerElements = new List<UIElement>();

				List<ISelectable> itemContainers = SelectionContext?.Get<List<ISelectable>>().FirstOrDefault();
				foreach (ISelectable item in sourceList)
				{
					if (itemContainers?.Contains(item) == true)
					{

						UIElement element = (UIElement)(SourceListBox.ItemContainerGenerator.ContainerFromItem(item));
						var visualParent = GetItemContainer(SourceListBox, element);
						if (visualParent != null)
						{
							singleSelectItemContainerElements.Add(visualParent);
						}
					}
				}

				return singleSelectItemContainerElements;
			}

			/// <summary>
			/// Starts only for an IList source, a ContentControl container and a selected item; a
			/// press on an unselected item does nothing. Every selected container is hidden,
			/// including the pressed one.
			/// </summary>
			public override void BeginDrag(FrameworkElement dragContainer)
			{
				DragItem = dragContainer;
				if (DragItem == null)
				{
					return;
				}

				if (SourceListBox.ItemsSource is IList sourceList
					&& DragItem is ContentControl sourceItem)
				{

					// The container content must implement ISelectable.
					if (((ISelectable)sourceItem.Content).IsSelected == false)
					{
						return;
					}

					DragInsertIndex = DragItemIndex = SourceListBox.ItemContainerGenerator.IndexFromContainer(DragItem);
					if (DragItemIndex == -1)
					{
						return;
					}

					// Normally filled by SetMultiSelectTemplateCascade during the press handler.
					DataTemplate template = ListBox.GetMultiSelectTemplate(SourceListBox);
					if (template == null)
					{
						throw new ArgumentException("Define ListBox.AdornerTemplate property for ListBox \"" + SourceListBox.Name + "\"");
					}

					List<UIElement> singleSelectItemContainerElements = GetSelectedFrameworkElements(sourceList);
					singleSelectItemContainerElements.ForEach(e => e.Visibility = Visibility.Hidden);

					DragAdorner = new MultiSelectDragPreviewAdorner(DragItem, singleSelectItemContainerElements.Count, template)
					{
						IsHitTestVisible = false,
					};

					AdornerLayer.Add(DragAdorner);

					MouseDownPoint = Mouse.GetPosition(SourceListBox);
					Mouse.Capture(SourceListBox);

					IsDragging = true;
					TargetListBox = SourceListBox;
					SourceListBox.MouseMove += Listbox_MouseMove;
					SourceListBox.MouseUp += Listbox_MouseUp;
					SourceListBox.SetValue(dragDataProperty, this);

				}
			}


			protected override void Listbox_MouseUp(object sender, MouseButtonEventArgs e)
			{
				if (IsDragging)
				{
					SourceListBox.ReleaseMouseCapture();
					if (DragAdorner != null)
					{
						AdornerLayer.Remove(DragAdorner);
					}

					IsDragging = false;
					// Only the pressed container is shown here; the other hidden ones are restored
					// further below.
					DragItem.Visibility = Visibility.Visible;

					if (SourceListBox.Equals(TargetListBox))
					{
						//If the ItemsSource is a list, use it
						if (SourceListBox.ItemsSource is IList list && DragItem is ContentControl)
						{
							//remove & reinsert item to force up any change listeners on the ItemsSource to make them get redrawn
							//e.g., <CollectionViewSource.SortDescriptions/>

							List<ISelectable> selectableList = (list as IEnumerable<ISelectable>).ToList();

							// Selected items in list order, which is the order they are reinserted
							// in.
							List<ISelectable> selectedItems = selectableList
								.Where(s => s.IsSelected)
								.OrderBy(i => selectableList.IndexOf(i))
								.ToList();

							string hashListStr = string.Join(',', selectableList.Select(x => x.GetHashCode()));
							string hashSelectedStr = string.Join(',', selectedItems.Select(x => x.GetHashCode()));

							// True when the selected items' hash sequence appears as one run
							// inside the full list's sequence. Example: list hashes 11,22,33 with
							// 22,33 selected give true.
							bool listOrderChanged = hashListStr.Contains(hashSelectedStr);

							//true if no dragging occured
							bool dragAndDropAborted = DragInsertIndex == DragItemIndex;

							List<UIElement> hiddenElements = GetSelectedFrameworkElements(list);

							//unless the selected items are contiguous in the list
							//and no dragging occurred
							if (listOrderChanged == false || dragAndDropAborted == false)
							{
								collectionChanging = true;

								// Index where the previous selected item landed, so each next item
								// goes right after it. Example: [A,B,C,D,E] with B and D selected
								// dropped below E: B is appended to give [A,C,D,E,B]; D's removal
								// before B lowers both indexes to 3, the equal check raises the
								// insert index to 4, and the result is [A,C,E,B,D].
								int lastInsert = -1;
								foreach (ISelectable item in selectedItems)
								{
									// An item already at the insert index stays put, but
									// lastInsert still moves to it.
									if (list.IndexOf(item) != DragInsertIndex)
									{
										int removedIndex = list.IndexOf(item);
										list.Remove(item);
										// Removing an item that sat before the previous insert
										// shifts that earlier insert one place left.
										if (removedIndex < lastInsert)
										{
											DragInsertIndex--;
											lastInsert--;
										}
										if (DragInsertIndex >= list.Count)
										{
											list.Add(item);
										}
										else
										{
											//invert
											if(lastInsert == DragInsertIndex)
											{
												// Steps past the previous item's slot so items keep
												// their order instead of landing ahead of it.
												DragInsertIndex++;																								
											}

											list.Insert(DragInsertIndex, item);
											// The next selected item goes right after this one.
											DragInsertIndex++;
										}
									}

									lastInsert = list.IndexOf(item);

									// Clears selection while collectionChanging keeps the
									// subscription from running SelectedChanged.
									RemoveSelection(item);
								}

								collectionChanging = false;
							}

							// Shows again the containers hidden when the drag began, gathered
							// before the move cleared the selection.
							hiddenElements.ForEach(element =>
							{
								element.Visibility = Visibility.Visible;
							});

						}
					}
					else
					{

						//If the ItemsSource is a list, use it
						if (SourceListBox.ItemsSource is IList sourceList
							&& TargetListBox?.ItemsSource is IList targetList
							&& DragItem is ContentControl sourceItem)
						{

							// All selected items in source order, moved to consecutive positions
							// in the target starting at DragInsertIndex.
							List<ISelectable> selectedItems = (sourceList as IEnumerable<ISelectable>).Where(s => s.IsSelected).ToList(); ;

							collectionChanging = true;
							foreach (ISelectable item in selectedItems)
							{
								sourceList.Remove(item);
								// Once appending starts the index is not raised, but it stays at
								// or past Count, so later items append too.
								if (DragInsertIndex >= targetList.Count)
								{
									targetList.Add(item);
								}
								else
								{
									targetList.Insert(DragInsertIndex, item);
									DragInsertIndex++;
								}

								RemoveSelection(item);
							}

							GetSelectedFrameworkElements(sourceList).ForEach(element =>
							{
								element.Visibility = Visibility.Visible;
							});
							collectionChanging = false;
						}
					}

					// Same cleanup as the base handler: slides back to 0 and drop-target flags
					// clear.
					IEnumerable<System.Windows.Controls.ListBox> c = Scope?.FindVisualChildren<System.Windows.Controls.ListBox>() ?? new[] { SourceListBox };
					List<System.Windows.Controls.ListBox> controls = new List<System.Windows.Controls.ListBox>(c);
					controls.ForEach(ResetTransforms);
					e.Handled = true;
				}

				// Runs even without an active drag, so the handlers are always detached on
				// release.
				DragInsertIndex = DragItemIndex = int.MinValue;
				DragItem = LastMouseOverItem = null;

				TargetListBox = null;
				SourceListBox.MouseMove -= Listbox_MouseMove;
				SourceListBox.MouseUp -= Listbox_MouseUp;
				SourceListBox.SetValue(dragDataProperty, null);
			}

			/// <summary>
			/// Deselects the item and removes it from the shared selection list; callers set
			/// collectionChanging first so the IsSelected change is not handled again by
			/// SelectedChanged.
			/// </summary>
			internal static void RemoveSelection(ISelectable selectable)
			{
				selectable.IsSelected = false;

				List<ISelectable> list = SelectionContext?.Get<List<ISelectable>>().FirstOrDefault();
				if (list != null)
				{
					list.Remove(selectable);
				}
			}
		}
		#endregion
	}
}
