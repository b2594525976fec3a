/*
 * Prism pub-sub event that carries a custom connection and signals that bottom pad block items
 * were added or removed.
 */
using TeltaLix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using Prism.Events;


namespace TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel;

public class BottomPadBlockItemsAddedOrRemovedEvent: PubSubEvent<CustomConnectionBase> { }
