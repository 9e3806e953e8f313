/*
 * Keeps pending EventRequest items in a linked list sorted by Time, earliest first, so Dequeue
 * returns the next event in time order. EventsLeft must be true before Dequeue is called.
 */
using System.Collections.Generic;

namespace Exploitation
{
    class EventQueue
    {
        LinkedList<EventRequest> eventQueue;

        public EventQueue()
        {
            this.eventQueue = new LinkedList<EventRequest>();
        }

        /// <summary>
        /// Walks back from the tail past every event with a later Time, then inserts after the
        /// first one that is not later. Events with equal Time therefore keep their arrival order,
        /// and an event later than all others costs no walking. If every stored event is later, the
        /// new one becomes the head.
        /// </summary>
        public void AddEventRequest(EventRequest eventRequest)
        {
            if (eventQueue.Count == 0) 
            {
                eventQueue.AddLast(eventRequest);
                return;
            }
            LinkedListNode<EventRequest> lln = eventQueue.Last;
            while (lln != null && lln.Value.Time > eventRequest.Time)
            {
                lln = lln.Previous;
            }

            if (lln == null) 
                eventQueue.AddFirst(eventRequest);
            else
            {
                eventQueue.AddAfter(lln, eventRequest);
            }
        }


        public EventRequest Dequeue()
        {
            // On an empty queue First is null, so this line throws NullReferenceException.
            EventRequest eventRequest = this.eventQueue.First.Value;
            this.eventQueue.RemoveFirst();
            return eventRequest;
        }


        public bool EventsLeft
        {
            get { return this.eventQueue.Count > 0; }
        }
    }
}
