using System;
using System.Collections;
using System.Collections.Generic;

namespace MyCircQue
{
    /// <summary>
    /// Ring buffer that keeps one slot empty so front == rear means empty; it holds at most size -
    /// 1 items.
    /// </summary>
    public class MyCircularQueue<T>
    {
        private UInt32 length;
        private T[] arr = new T[0];

        //Queue  
        private UInt32 front; 
        private UInt32 rear;
        
        //constructor
        public MyCircularQueue(UInt32 size) {
            arr = new T[size];
            front = 0;
            rear = 0;
            length = size;
        }


        //Number of items in queue
        public UInt32 GetItemNumber()
        {
            // Adding length undoes the unsigned wrap of rear - front, e.g. length 8, front 6, rear
            // 2 gives 4.
            return (rear - front + length)%length;
        }

        //Clear queue
        public void Clear()
        {
            rear = 0;
            front = 0;
        }

        //write item to queue
        //return true if the operation done
        public bool Add(T item) {
            UInt32 tmp;

            tmp = rear;

            // Full when advancing rear would reach front; a size of 0 makes this modulo throw.
            if ( (front) != ((tmp+1)%length) ) {
                arr[tmp] = item; 
                rear = (tmp+1)%length; 
                return true;
            }
            return false;
        }

        //write the items to queue
        //return the number of the items that are written
        public UInt32 Add(T[] items, int nums) {
            UInt32 i;

            // Stops at the first rejected item, so a full queue returns only the count written so
            // far.
            for (i = 0; i < nums; i++) {
                if (Add(items[i]) == false)
                    break;
            }

            return i;
        }

        //get item from queue
        public bool Get(ref T item)
        {
            if (front!=rear)
            {
                item = arr[front];
                front = (front + 1) % length;
                return true;
            }
            return false;
        }

        //get items from queue
        //the length of queue items are %nums%, if ramain items count is less than nums,
        //remain part of the queue-items() are indetermined!!!
        //return the number of the items that are read
        public UInt32 Get(T[] items,UInt32 nums)
        {
            UInt32 i;
            // Slots of items past the returned count keep their previous values.
            for (i = 0; i < nums; i++ ) { 
                if (front != rear) { 
                    items[i] = arr[front]; 
                    front = (front + 1) % length; 
                } else {
                    break;
                }
            }

            return i;
        }

        //read one item from queue
        //the return value means if there exist an item to return, and the item will be store
        //in %item%
        public bool Read(ref T item, UInt32 index)
        {
            // Peeks without moving front; index 0 is the oldest item.
            if ( index < GetItemNumber() )
            {
                item = arr[(front + index) % length];
                return true;
            }
            return false;
        }

        //read N items from queue
        //the return value means if there exist %nums% items from %index% on, and the items will be store in %buf%
        public bool Read( ref T[] buf, UInt32 index, int nums)
        {
            if (index + nums <= GetItemNumber())
            {
                for (int i = 0; i < nums; i++)
                {
                    buf[i] = arr[(front + index + i) % length];
                }
                return true;
            }
            return false;
        }
    }
}
