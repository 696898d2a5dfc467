/*
 * Runs one received CebraMessage as a remote method call on its own thread and sends back the
 * answer. The constructor stores the message and the server, counts the instance and starts the
 * thread. Run calls evaluateMethod, which reads the target, the method name and the arguments from
 * the message, resolves the method by reflection, invokes it, and packs either the result or an
 * ErrorHandle into an answer built from msg.answer(). When no public method matches, one of the
 * two getKnownMethod overloads picks the closest overload by per-parameter distance scores, and
 * internal 'X' requests reach the private cs_ methods this way. A static counter shared by all
 * instances tracks the running handlers for hasInstances.
 */
using System;
using System.Reflection;
using de.dorsavel.util;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// Die Klasse <CODE>ServerScript</CODE> dient zur eigentlichen Auswertung von
    /// eingegangenen Socketanforderungn. In einer jeden Instanz kann fuer
    /// je eine empfangene CebraMessage die entsprechende Methode evaluiert
    /// werden.
    /// <P><DL>
    /// <DT>Einsatzmoeglichkeiten:
    /// <DD>fuer jede Socket-Auswertung kann eine neue Instanz benutzt werden.
    /// </DL>
    /// </summary>
    [ ComVisible(false) ]
    public sealed class ServerScript : SupportClass.ThreadClass
    {
        /// <summary>
        /// Shared by all threads: it is raised in the constructor and lowered in the finally block
        /// of Run, so it counts handlers that were started and have not yet finished.
        /// </summary>
        private static int numberOfInstances = 0;
        /// <summary>
        /// The request this instance evaluates; evaluateMethod consumes it item by item, and the
        /// cs_ methods derive their answers from it.
        /// </summary>
        private CebraMessage msg;
        private CebraServer server;
        /// <summary>
        /// One log file for all instances, written when a class lookup fails or when Run catches an
        /// exception.
        /// </summary>
        private static LogFile lf = new LogFile(Cebra.cebraLogPath + Cebra.FS + "ServerScript.log");

        /// <summary>
        /// Exposes the server whose send method carries the answer back.
        /// </summary>
        public CebraServer CebraServer { get { return server; } }

        /// <summary>
        /// Der Konstruktor speichert die uebergebene Referenz (CebraMessage) als eine Instanz-Variable
        /// und initialisiert den Thread dieses Instanzobjektes.
        /// </summary>
        internal ServerScript(CebraMessage m, CebraServer serv) : base("Server Handler")
        {
            // Both fields are assigned before Start, because Run reads msg and sends through
            // server as soon as the thread begins.
            msg = m;
            server = serv;
            // The instance is counted before the thread starts, so hasInstances already returns
            // true while the new thread is still being scheduled.
            numberOfInstances++;   // sichert Programmende sicher auch bei Threads in MessageHandler-Objekten
            // falls noch weitere Instanzen am Leben sind !

            Start();    // Open Sesame: Thread "manuell" starten !

        }

        /// <summary>
        /// Interne Methode, die einen Alive-Aufruf von außen beantwortet.
        /// </summary>
        /// <returns>The new message for answering the qestion of <code>msg</code>.</returns>
        private CebraMessage cs_alive()
        {
            CebraMessage ret = msg.answer();  // stets erstens aufrufen: stellt der Antwortmessage die requestID zur Verfuegung !
            // Marks the answer as the reply to an alive request; no further item is read from msg.
            ret.aliveMessage();
            return (ret);
        }

        /// <summary>
        /// Interne Methode, die fuer einen Object-pointer den
        /// genauen Typ innerhalb der CebraMessage zurueckliefert.
        /// </summary>
        /// <returns>The new message for answering the qestion of <code>msg</code>.</returns>
        private CebraMessage cs_class(Object obj)
        {
            CebraMessage ret = msg.answer();  // stets erstens aufrufen: stellt der Antwortmessage die requestID zur Verfuegung !
            // Reports the runtime type of the argument; for example, a boxed int yields
            // System.Int32.
            String s = obj.GetType().FullName;
            ret.catItem(s);
            return ret;
        }
        /// <summary>
        /// Die Methode <CODE>cs_quit</CODE> wird aufgerufen, wenn der Wunsch
        /// eines Herunterfahrens signalisiert wird. Das schliessende Senden
        /// einer Bestaetigung kann von aussen noch nicht ueberprueft werden.
        /// </summary>
        /// <returns>The new message for answering the qestion of <code>msg</code>.</returns>
        private CebraMessage cs_quit()
        {
            CebraMessage ret = msg.answer();  // stets erstens aufrufen: stellt der Antwortmessage die requestID zur Verfuegung !
            // Marks the answer as a quit message; nothing further is read from msg.
            ret.setQuitMessage();
            return (ret);   // Quit-Message anhaengen
        }
        /// <summary>
        /// Die Methode suche die passende Methode mittels Reflektion, besorgt ein passendes Objekt
        /// und ruft diese Methode auf oder erzeugt einen einen Fehler.
        ///
        /// Ist die Methode nicht public, so wird sie ueber getKnownMethod gesucht (z.B. "cs_alive", "cs_class",
        /// "cs_quit").
        /// </summary>
        /// <returns>The new message for answering the qestion of <code>msg</code>.</returns>
        private CebraMessage evaluateMethod()
        {
            CebraMessage answerMsg;
            ItemHandle iType, iMethodName, iTemp;
            Object obj = (Object)null;
            Type clazz = (Type)null;
            String method;
            MethodInfo mInfo = null;
            Type[] paramTypes;
            int lParams;
            Object[] parameters;
            object ret = null;

            // Rewinds reading so that readNext starts again at the first item of the message.
            msg.reset();   // 'Reset-Knopf-Operation' auf der CebraMessage

            // The first item names the target, and its type char selects a class, object or
            // internal call in the switch below.
            iType = msg.readNext();
            answerMsg = msg.answer();  // stets erstens aufrufen: stellt der Antwortmessage die requestID zur Verfuegung !

            iMethodName = msg.readNext();  // jetzt wird TypeName ausgelesen !
            try
            {
                // The second item must be a string; any other item type ends the call with error
                // 501 before the target is resolved.
                method = iMethodName.readString();
            }
            catch (WrongItemTypeException)
            {
                answerMsg.catItem(new ErrorHandle(501));   // Falscher ItemTyp
                return (answerMsg);
            }

            switch (iType.type)
            {
                case 'C':
                    try
                    {
                        // Static call: obj stays null, so the later Invoke targets a static
                        // method. A failed class lookup is only printed and logged here.
                        if ((clazz = Cebra.getClassByName(iType.ClassName)) == null)   // Class!
                        {
                            Cebra.println("Could not find class: " + iType.ClassName.ToString());
                            lf.logMessage("Could not find class: " + iType.ClassName.ToString());
                        }
                    }
                    catch (WrongItemTypeException we)
                    {// Falscher ItemTyp
                        Cebra.println(we.ToString());
                        lf.logMessage(we.ToString());
                    }
                    break;
                case 'O':    // Object!
                    // Instance call on the object carried by the item; the method is searched on
                    // that object's runtime type.
                    obj = iType.oHandle;
                    clazz = obj.GetType();
                    break;
                case 'X':    // Internal!
                    obj = this;
                    clazz = GetType();
                    // Internal calls target this ServerScript, and the name gets the prefix, so a
                    // request for "alive" with zero arguments resolves to cs_alive.
                    method = "cs_" + method;
                    break;
                default:
                    answerMsg.catItem(new ErrorHandle(501)); // Falscher ItemTyp
                    return (answerMsg);
            }

            // Parameter auslesen, +fehlerabfragen
            iTemp = msg.readNext();
            try
            {
                // The third item gives the argument count n, and the next n items are the
                // arguments; each is read as a value together with its type, which is used for
                // overload matching.
                lParams = iTemp.readInteger();
                parameters = new Object[lParams];
                paramTypes = new Type[lParams];
                for (int j = 0; j < lParams; j++)
                {
                    iTemp = msg.readNext();
                    // If fewer items arrive than announced, or an item carries no type, the call
                    // answers 501 instead of running with an incomplete signature.
                    if (iTemp == null)
                    {
                        answerMsg.catItem(new ErrorHandle(501));   // Falscher ItemTyp
                        return (answerMsg);
                    }
                    parameters[j] = iTemp.readObject();
                    paramTypes[j] = iTemp.ClassOfItem;
                    if (paramTypes[j] == null)
                    {
                        answerMsg.catItem(new ErrorHandle(501));   // Falscher ItemTyp
                        return (answerMsg);
                    }
                }
            }
            catch (WrongItemTypeException)
            {
                answerMsg.catItem(new ErrorHandle(501));   // Falscher ItemTyp
                return (answerMsg);
            }

            try
            {
                // First tries an exact public match on the argument types. A null result is turned
                // into MethodAccessException so that the same fallback runs as for an inaccessible
                // method.
                mInfo = clazz.GetMethod(method, paramTypes != null ? paramTypes : new Type[0]);
                if (mInfo == null)
                    throw new MethodAccessException();
                ret = mInfo.Invoke(obj, parameters);
            }
            catch (MethodAccessException)  // Methode ist nicht 'public'
            {
                // GetMethod does not see the private cs_ methods, so internal requests are matched
                // among this type's declared methods. Other targets are matched among public
                // methods whose parameter types the arguments can convert to, which covers
                // arguments whose types differ from the declared ones.
                if (obj == this)
                {
                    // When no candidate has a matching name, argument count and compatible types,
                    // internal calls answer 102 and other calls answer 888 with the method and
                    // class names.
                    if ((mInfo = getKnownMethod(method, paramTypes)) == null)
                    {
                        answerMsg.catItem(new ErrorHandle(102));   // Nicht ausfuehrbar ?
                        return (answerMsg);
                    }
                }
                else
                    if ((mInfo = getKnownMethod(clazz, method, paramTypes)) == null)
                {
                    answerMsg.catItem(new ErrorHandle(888, "Error calling " + method + " in class " + clazz.FullName));   // Nicht ausfuehrbar ?
                    return (answerMsg);
                }
                try
                {
                    // A failure of this second invocation is mapped to the same 999 errors as the
                    // first attempt.
                    ret = mInfo.Invoke(obj, parameters);
                }
                catch (UnauthorizedAccessException)
                {
                    answerMsg.catItem(new ErrorHandle(999, "IllegalAccessException"));
                    return (answerMsg);
                }
                catch (TargetInvocationException)
                {
                    answerMsg.catItem(new ErrorHandle(999, "InvocationTargetException"));
                    return (answerMsg);
                }
                catch (Exception e)
                {
                    answerMsg.catItem(new ErrorHandle(999, "Exception " + e));
                    return (answerMsg);
                }
            }
            catch (UnauthorizedAccessException)
            {
                answerMsg.catItem(new ErrorHandle(999, "IllegalAccessException"));
                return (answerMsg);
            }
            catch (TargetInvocationException)
            {
                // An exception thrown inside the called method arrives wrapped here; only a fixed
                // text, not the inner exception, goes into the answer.
                answerMsg.catItem(new ErrorHandle(999, "InvocationTargetException"));
                return (answerMsg);
            }
            catch (Exception e)
            {
                // Any other failure, such as argument values that Invoke cannot convert, is
                // reported with the exception's text.
                answerMsg.catItem(new ErrorHandle(999, "Exception " + e));
                return (answerMsg);
            }

            // The cs_ methods build and return their own answer from msg.answer(), so their result
            // replaces answerMsg, which is discarded in that case.
            if (obj == this)
                return (CebraMessage)ret;  // Internal method: answerMsg.catItem() from inside method !

            // Chooses the catItem overload by runtime type because ret is boxed. The checks run in
            // order, so the first matching type wins, and any type not listed goes through
            // catItem(object); a null result adds an empty item.
            if (ret == null)
                answerMsg.catItem();
            else if (ret is char)
                answerMsg.catItem(((char)ret));
            else if (ret is bool)
                answerMsg.catItem(((bool)ret));
            else if (ret is sbyte)
                answerMsg.catItem(((sbyte)ret));
            else if (ret is short)
                answerMsg.catItem(((short)ret));
            else if (ret is int)
                answerMsg.catItem(((int)ret));
            else if (ret is long)
                answerMsg.catItem(((long)ret));
            else if (ret is float)
                answerMsg.catItem(((float)ret));
            else if (ret is double)
                answerMsg.catItem(((double)ret));
            else if (ret is Identifiable)
                answerMsg.catItem((Identifiable)ret);
            else if (ret is ErrorHandle)
                answerMsg.catItem((ErrorHandle)ret);
            else if (ret is ItemHandle)
                answerMsg.catItem((ItemHandle)ret);
            else if (ret is ClassName)
                answerMsg.catItem((ClassName)ret);
            else if (ret is string)
                answerMsg.catItem((string)ret);
            else if (ret is Type)
                answerMsg.catItem((Type)ret);
            else
                answerMsg.catItem(ret);

            return (answerMsg);
        }

        private MethodInfo getKnownMethod(Type clazz, String method, Type[] args)
        {
            // Fallback overload resolution over the public methods of clazz in four passes: filter
            // by name, filter by argument count, score each parameter with Utilities.distClass and
            // drop candidates with a negative score, then keep the candidate with the lowest
            // scores.
            MethodInfo[] methodCandidates = clazz.GetMethods();
            // Sized to hold every method so the name filter cannot overflow it; methodCandidates
            // is reused later as a compacted list.
            MethodInfo[] possibleMethods = new MethodInfo[methodCandidates.Length];
            int paramCount = args.Length;
            int countPossibleMethods = 0;
            int mCount = 0;

            for (int i = 0; i < methodCandidates.Length; i++)
                if (methodCandidates[i].Name.Equals(method))
                {
                    possibleMethods[countPossibleMethods] = methodCandidates[i];
                    countPossibleMethods++;
                }

            if (countPossibleMethods == 0)
            {
                return (MethodInfo)null;
            }

            for (int i = 0; i < countPossibleMethods; i++)
            {
                // Candidates with the right number of parameters are compacted into the front of
                // methodCandidates, mCount of them.
                if (possibleMethods[i].GetParameters().Length != paramCount)
                    possibleMethods[i] = (MethodInfo)null;
                else
                {
                    methodCandidates[mCount] = possibleMethods[i];
                    mCount++;
                }
            }

            if (mCount == 0)
            {
                return (MethodInfo)null;
            }

            countPossibleMethods = 0;
            // One score row per remaining candidate. Rows are kept only for candidates that pass,
            // so row k always belongs to possibleMethods[k].
            int[][] scores = new int[mCount][];
            for (int i = 0; i < mCount; i++)
                scores[i] = new int[paramCount];

            for (int i = 0; i < mCount; i++)
            {
                bool flag = true;
                int j = 0;
                ParameterInfo[] currentParams = methodCandidates[i].GetParameters();
                // Scoring stops at the first negative score; for example, scores 0 and -1 reject
                // the candidate after its second parameter.
                for (; flag && j < paramCount; j++)
                {
                    scores[countPossibleMethods][j] = Utilities.distClass(args[j], currentParams[j].ParameterType);
                    flag = scores[countPossibleMethods][j] >= 0;
                }
                if (flag)
                {
                    possibleMethods[countPossibleMethods] = methodCandidates[i];
                    countPossibleMethods++;
                }
            }

            if (countPossibleMethods == 0)
            {
                return (MethodInfo)null;
            }

            // A single compatible candidate is returned without any comparison.
            if (countPossibleMethods == 1)
            {
                return (possibleMethods[0]);
            }

            int lastBest = 0;
            methodCandidates[0] = possibleMethods[0];

            // Compares each candidate with the current best at the first parameter where their
            // scores differ, and the lower score there wins. Example: a best of (2,0) against a
            // candidate of (1,5) switches at parameter 0 because 1 < 2, whatever the later
            // parameters score.
            for (int i = 1; i < countPossibleMethods; i++)
            {
                bool otherIsBetter = false;
                bool currentIsBetter = false;
                for (int j = 0; !currentIsBetter && !otherIsBetter && j < paramCount; j++)
                {
                    otherIsBetter = scores[lastBest][j] < scores[i][j];
                    currentIsBetter = scores[lastBest][j] > scores[i][j];
                }
                if (currentIsBetter)
                {
                    methodCandidates[0] = possibleMethods[i];
                    lastBest = i;
                }
                else
                    if (!otherIsBetter && Utilities.distClass(possibleMethods[i].DeclaringType, methodCandidates[0].DeclaringType) > 0)  // possibleMethods[i] is subclass of possibleMethods[lastBest]
                {
                    // When all scores are equal, the candidate wins only if distClass between its
                    // declaring type and the best one's declaring type is positive.
                    methodCandidates[0] = possibleMethods[i];
                    lastBest = i;
                }
            }
            // methodCandidates[0] holds the winner; with equal rows and no positive distance, the
            // earlier candidate is kept.
            return (methodCandidates[0]);
        }

        private MethodInfo getKnownMethod(String method, Type[] args)
        {
            // Same resolution as the overload above, but over the methods declared on ServerScript
            // itself, public and non-public, static and instance, so the private cs_ methods are
            // found; inherited methods are not considered.
            MethodInfo[] methodCandidates = this.GetType().GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            MethodInfo[] possibleMethods = new MethodInfo[methodCandidates.Length];
            int paramCount = args.Length;
            int countPossibleMethods = 0;
            int mCount = 0;

            for (int i = 0; i < methodCandidates.Length; i++)
                if (methodCandidates[i].Name.Equals(method))
                {
                    possibleMethods[countPossibleMethods] = methodCandidates[i];
                    countPossibleMethods++;
                }

            if (countPossibleMethods == 0)
            {
                return (MethodInfo)null;
            }


            for (int i = 0; i < countPossibleMethods; i++)
            {
                if (possibleMethods[i].GetParameters().Length != paramCount)
                    possibleMethods[i] = (MethodInfo)null;
                else
                {
                    methodCandidates[mCount] = possibleMethods[i];
                    mCount++;
                }
            }

            if (mCount == 0)
            {
                return (MethodInfo)null;
            }

            countPossibleMethods = 0;
            int[][] scores = new int[mCount][];
            for (int i = 0; i < mCount; i++)
                scores[i] = new int[paramCount];

            for (int i = 0; i < mCount; i++)
            {
                bool flag = true;
                int j = 0;
                ParameterInfo[] currentParams = methodCandidates[i].GetParameters();
                for (; flag && j < paramCount; j++)
                {
                    // Arguments are scored against the cs_ method's parameter types; for example,
                    // any argument is scored against the Object parameter of cs_class.
                    scores[countPossibleMethods][j] = Utilities.distClass(args[j], currentParams[j].ParameterType);
                    flag = scores[countPossibleMethods][j] >= 0;
                }
                if (flag)
                {
                    possibleMethods[countPossibleMethods] = methodCandidates[i];
                    countPossibleMethods++;
                }
            }

            if (countPossibleMethods == 0)
            {
                return (MethodInfo)null;
            }

            if (countPossibleMethods == 1)
            {
                return (possibleMethods[0]);
            }

            int lastBest = 0;
            methodCandidates[0] = possibleMethods[0];

            for (int i = 1; i < countPossibleMethods; i++)
            {
                bool otherIsBetter = false;
                bool currentIsBetter = false;
                for (int j = 0; !currentIsBetter && !otherIsBetter && j < paramCount; j++)
                {
                    otherIsBetter = scores[lastBest][j] < scores[i][j];
                    currentIsBetter = scores[lastBest][j] > scores[i][j];
                }
                if (currentIsBetter)
                {
                    methodCandidates[0] = possibleMethods[i];
                    lastBest = i;
                }
                else
                    if (!otherIsBetter && Utilities.distClass(possibleMethods[i].DeclaringType, methodCandidates[0].DeclaringType) > 0)  // possibleMethods[i] is subclass of possibleMethods[lastBest]
                    {
                        methodCandidates[0] = possibleMethods[i];
                        lastBest = i;
                    }
            }
            return (methodCandidates[0]);
        }

        /// <summary>
        /// True while at least one handler has been started and its Run has not yet reached its
        /// finally block.
        /// </summary>
        public static bool hasInstances()
        {
            return numberOfInstances > 0;
        }

        /// <summary>
        /// Run-Methode des <CODE>ServerScript</CODE>-Thread.
        /// </summary>
        public override void Run()
        {
            try
            {
                // Only answers flagged as handshake messages are sent back; for other answers,
                // evaluateMethod still runs but nothing is returned to the peer.
                CebraMessage answerMsg = evaluateMethod();
                if (answerMsg.HandshakeMessage)
                    server.send(answerMsg);
            }
            catch (Exception e)
            {
                // Exceptions are printed and logged but never rethrown, so a failing request ends
                // only its own thread.
                Cebra.println(e.ToString());
                lf.logMessage(e.ToString());
            }
            finally
            {
                // Runs on every exit path of Run, so the counter drops even when evaluation or
                // sending fails.
                numberOfInstances--;
            }
        }
    }
}
