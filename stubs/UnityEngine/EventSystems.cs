// Plain stand-in for the Unity engine's event system: the EventTrigger press/release listener that the start presses.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	public class BaseEventData
	{
	}

	public class PointerEventData : BaseEventData
	{
	}

	public enum EventTriggerType
	{
		PointerDown = 2,
		PointerUp = 3
	}

	public class EventTrigger : MonoBehaviour
	{
		public class TriggerEvent : UnityEvent<BaseEventData>
		{
		}

		public class Entry
		{
			public EventTriggerType eventID = EventTriggerType.PointerDown;
			public TriggerEvent callback = new TriggerEvent();
		}

		public List<Entry> triggers = new List<Entry>();

		/// <summary>
		/// Only press and release are dispatched here; Unity's EventTrigger also dispatches enter,
		/// exit, click, drag and other events.
		/// </summary>
		public virtual void OnPointerDown(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerDown, eventData);
		}

		public virtual void OnPointerUp(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerUp, eventData);
		}

		void Execute(EventTriggerType id, BaseEventData eventData)
		{
			foreach (Entry entry in triggers.ToArray())
			{
				if (entry.eventID == id)
				{
					entry.callback.Invoke(eventData);
				}
			}
		}

		protected internal override void OnCloned()
		{
			base.OnCloned();
			List<Entry> copies = new List<Entry>();
			foreach (Entry entry in triggers)
			{
				copies.Add(new Entry { eventID = entry.eventID, callback = (TriggerEvent)entry.callback.Copy() });
			}
			triggers = copies;
		}
	}
}
