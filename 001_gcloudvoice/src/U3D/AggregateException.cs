/*
 * Gathers several exceptions under one exception with a fixed message. The constructor copies the
 * passed array into a list that AddException can extend, and InnerExceptions wraps that list
 * read-only on every read. When exactly one inner exception is held, ToString returns that
 * exception's text directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace U3D
{
    public class AggregateException : Exception
    {
        // Fields
        private List<Exception> m_innerExceptions;

        // Methods
        public AggregateException(params Exception[] es)
            : base("Target invocation caused an exception, check InnerExceptions")
        {
            this.m_innerExceptions = new List<Exception>(es);
        }

        public void AddException(Exception e)
        {
            this.m_innerExceptions.Add(e);
        }
       
        // Properties
        public ReadOnlyCollection<Exception> InnerExceptions
        {
            get
            {
                return new ReadOnlyCollection<Exception>(this.m_innerExceptions);
            }
        }
        public override string ToString()
        {
            if (this.InnerExceptions.Count == 1)
            {
                return this.InnerExceptions[0].ToString();
            }
            // With zero or several inner exceptions, the collection is formatted by its own
            // ToString, which yields its type name.
            return string.Format("[AggregateException: InnerExceptions={0}]", this.InnerExceptions);
        }
    }
}
