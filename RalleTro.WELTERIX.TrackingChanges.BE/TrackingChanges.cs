/*
 * Describes one batch of changes that an author made to a tracked object. The object is identified
 * by its kind and its Guid, and the batch also has a creation time and a list of ChangeUnit
 * entries. The list has no setter, so callers fill it by adding to the list that the getter
 * returns.
 */
using System;
using System.Collections.Generic;

namespace RalleTro.WELTERIX.TrackingChanges.BE
{
    /// <summary>
    /// The numeric values are explicit, so any stored or compared integers depend on them staying
    /// fixed.
    /// </summary>
    public enum TrackingObjects
    {
        Abonent = 11,
        ControllingUnit = 21,
        Operator = 31,
    }
    
    public class TrackingChanges
    {
        private Guid _id;
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private TrackingObjects _trackingObject;
        public TrackingObjects TrackingObject
        {
            get { return _trackingObject; }
            set { _trackingObject = value; }
        }

        private Guid _trackingObjectID;
        public Guid TrackingObjectID
        {
            get { return _trackingObjectID; }
            set { _trackingObjectID = value; }
        }

        private string _author;
        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }

        private DateTime _createdDateTime;
        public DateTime CreatedDateTime
        {
            get { return _createdDateTime; }
            set { _createdDateTime = value; }
        }

        private List<ChangeUnit> _changeList;
        public List<ChangeUnit> ChangeList
        {
            get
            {
                // Created on first read, so the getter never returns null even on a fresh
                // instance.
                if (_changeList == null)
                { 
                    _changeList = new List<ChangeUnit>();
                }
                return _changeList; 
            }
        }

    }
}
