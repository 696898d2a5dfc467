using System;
using System.Collections;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// A remote call: receiver, selector, parameter count and parameters, laid out as
    /// ServerScript.evaluateMethod reads them. The parameters are kept until the message is built,
    /// since their count goes first. The answer is read through the Result accessors; an answer
    /// whose first item is an error makes them throw ErrorResultException.
    /// </summary>
    [ ComVisible(false) ]
    public abstract class MethodCall
    {
        private delegate void ParameterWriter(CebraMessage msg);

        private string selector;
        private ArrayList parameters = new ArrayList();
        private CebraMessage result;

        protected MethodCall(string selector)
        {
            this.selector = selector;
        }

        internal abstract void appendReceiver(CebraMessage msg);

        /// <summary>
        /// The request, built anew from the receiver, the selector and the parameters.
        /// </summary>
        public CebraMessage Message
        {
            get
            {
                CebraMessage msg = new CebraMessage();
                appendReceiver(msg);
                msg.catItem(selector);
                msg.catItem(parameters.Count);
                foreach (ParameterWriter writer in parameters)
                    writer(msg);
                return msg;
            }
        }

        /// <summary>
        /// The answer of the tool; null until the call has been answered.
        /// </summary>
        public CebraMessage Result
        {
            get { return result; }
            internal set { result = value; }
        }

        public override string ToString()
        {
            return GetType().Name + " " + selector;
        }

        public void appendParameter(string p) { parameters.Add((ParameterWriter)(m => m.catItem(p))); }
        public void appendParameter(double p) { parameters.Add((ParameterWriter)(m => m.catItem(p))); }
        public void appendParameter(float p) { parameters.Add((ParameterWriter)(m => m.catItem(p))); }
        public void appendParameter(int p) { parameters.Add((ParameterWriter)(m => m.catItem(p))); }
        public void appendParameter(long p) { parameters.Add((ParameterWriter)(m => m.catItem(p))); }
        public void appendParameter(short p) { parameters.Add((ParameterWriter)(m => m.catItem(p))); }
        public void appendParameter(bool p) { parameters.Add((ParameterWriter)(m => m.catItem(p))); }
        public void appendParameter(sbyte[] p) { parameters.Add((ParameterWriter)(m => m.catItem(p))); }

        /// <summary>
        /// An object of the other side goes out by its id (O); null goes out as the null handle.
        /// </summary>
        public void appendParameter(Identifiable p)
        {
            Identifiable handle = p == null ? null : new RemoteHandle(p);
            parameters.Add((ParameterWriter)(m => m.catItem(handle)));
        }

        /// <summary>
        /// An array is one parameter: its length, then its elements.
        /// </summary>
        public void appendParameter(string[] p) { appendArray(p); }
        public void appendParameter(int[] p) { appendArray(p); }
        public void appendParameter(long[] p) { appendArray(p); }
        public void appendParameter(double[] p) { appendArray(p); }

        private void appendArray(Array values)
        {
            parameters.Add((ParameterWriter)(m =>
            {
                int n = values == null ? 0 : values.Length;
                m.catItem(n);
                for (int i = 0; i < n; i++)
                {
                    object v = values.GetValue(i);
                    if (v is int) m.catItem((int)v);
                    else if (v is long) m.catItem((long)v);
                    else if (v is double) m.catItem((double)v);
                    else m.catItem((string)v);
                }
            }));
        }

        /// <summary>
        /// Throws ErrorResultException when there is no answer or the answer is an error.
        /// </summary>
        private void checkResult()
        {
            if (result == null)
                throw new ErrorResultException("No answer for " + this);
            if (result.ErrorMessage)
                throw new ErrorResultException(this + ": " + result.readItem(0).oHandle);
        }

        /// <summary>
        /// The first item of the answer; an empty answer throws ErrorResultException.
        /// </summary>
        private ItemHandle firstItem(string types)
        {
            checkResult();
            ItemHandle item = result.readItem(0);
            if (item == null)
                throw new ErrorResultException("Empty answer for " + this);
            if (types.IndexOf(item.type) < 0)
                throw new WrongResultTypeException(this + ": " + types + " expected, found " + item.type);
            return item;
        }

        public void getResultVoid() { checkResult(); }

        public bool ResultBoolean { get { return (bool)firstItem("T").oHandle; } }

        /// <summary>
        /// A void answer gives null.
        /// </summary>
        public string ResultString { get { return (string)firstItem("ZV").oHandle; } }

        public int ResultInteger { get { return Convert.ToInt32(firstItem("ISB").oHandle); } }

        public long ResultLong { get { return Convert.ToInt64(firstItem("LISB").oHandle); } }

        public float ResultFloat { get { return Convert.ToSingle(firstItem("FDLISB").oHandle); } }

        /// <summary>
        /// The infinities come as the object ids 1 and 2, which the reader turns into doubles.
        /// </summary>
        public double ResultDouble { get { return Convert.ToDouble(firstItem("DFLISBO").oHandle); } }

        /// <summary>
        /// An object of the other side; a void answer gives null.
        /// </summary>
        public Identifiable ResultRemoteObject { get { return firstItem("ROV").oHandle as Identifiable; } }

        public sbyte[] ResultByteArray { get { checkResult(); return result.readByteAll(); } }

        public int[] ResultIntegerArray { get { checkResult(); return result.readIntegerAll(); } }

        /// <summary>
        /// All items of the answer, an error item included.
        /// </summary>
        public object[] ResultObjectArray
        {
            get
            {
                if (result == null)
                    throw new ErrorResultException("No answer for " + this);
                return result.readObjectAll();
            }
        }
    }
}
