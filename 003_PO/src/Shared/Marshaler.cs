/*
 * Adds read/write pairs to the ProudNet marshaler so that typed collections and enum values can be
 * put into a Nettention.Proud.Message and taken back out. Every List and array writer first writes
 * the element count with WriteScalar, then writes each element with the base library's Write. The
 * matching reader reads that count, creates a new collection and reads exactly that many elements
 * with the base Read. Enums are sent as plain ints: the writer casts to int and the reader casts
 * the int back. A message is read in sequence, so the receiver must call the readers in the same
 * order, and with the same types, that the sender used for the writers.
 */
namespace Shared {
    public partial class Marshaler : Nettention.Proud.Marshaler {
        /// <summary>
        /// Writes the count, then the elements. For a list {7, 8}, the message gets count 2 through
        /// WriteScalar, then 7 and 8 through the base int writer. An empty list writes only the
        /// count 0. A null list throws at l.Count before anything is written, so callers must pass
        /// an instance.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, System.Collections.Generic.List<int> l) {
            // No end marker follows the elements, so this count is the only thing that tells the
            // reader where the list stops.
            msg.WriteScalar(l.Count);
            for (int i = 0; i < l.Count; i++) {
                // Each element uses the base library's int writer, which is why the reader below
                // must use the base int reader for the stream to stay in step.
                Nettention.Proud.Marshaler.Write(msg, l[i]);
            }
        }
    
        /// <summary>
        /// Mirrors the writer: it reads the count, then exactly that many ints, and appends them in
        /// the order they arrive, so index order is preserved. The out list is always a new,
        /// non-null instance. A count of 0, or a negative count, gives an empty list because the
        /// loop body never runs.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out System.Collections.Generic.List<int> l) {
            // Starting at 0 gives count a definite value, which C# requires before it can be
            // passed by ref.
            int count = 0;
            msg.ReadScalar(ref count);
            // A new list is made on every call, so the result never shares storage with an earlier
            // result or with the sender's list.
            l = new System.Collections.Generic.List<int>();
            for (int i = 0; i < count; i++) {
                // A local is used for each element because an out argument cannot be a list
                // indexer; the value is appended once it has been read.
                int tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                l.Add(tempvalue);
            }
        }
        /// <summary>
        /// Writes the same layout as the List&lt;int&gt; writer, count then elements. A message
        /// written from an int[] can therefore be read back into a List&lt;int&gt;, and the other
        /// way round.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, int[] arr) {
            msg.WriteScalar(arr.Length);
            for (int i = 0; i < arr.Length; i++) {
                Nettention.Proud.Marshaler.Write(msg, arr[i]);
            }
        }

        /// <summary>
        /// Unlike the list reader, this sizes the array from the count before reading any element.
        /// A negative count makes the allocation throw instead of giving an empty result. A count
        /// of 0 gives an empty array, not null.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out int[] arr) {
            int count = 0;
            msg.ReadScalar(ref count);
            arr = new int[count];
            // Looping to arr.Length is the same as looping to count, because the array was just
            // sized from count.
            for(int i = 0; i < arr.Length; i++) {
                int tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                // Storing at index i keeps the sender's element order, the same as the append in
                // the list reader.
                arr[i] = tempvalue;
            }
        }
        /// <summary>
        /// Uses the same count-then-elements layout as the int version, with each element written
        /// by the base double writer. A receiver must read these with a double reader, not an int
        /// or float reader.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, System.Collections.Generic.List<double> l) {
            msg.WriteScalar(l.Count);
            for (int i = 0; i < l.Count; i++) {
                Nettention.Proud.Marshaler.Write(msg, l[i]);
            }
        }
    
        /// <summary>
        /// Reads the count, then that many doubles, into a new list. A count of 0 or below gives an
        /// empty, non-null list.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out System.Collections.Generic.List<double> l) {
            int count = 0;
            msg.ReadScalar(ref count);
            l = new System.Collections.Generic.List<double>();
            for (int i = 0; i < count; i++) {
                double tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                l.Add(tempvalue);
            }
        }
        /// <summary>
        /// Writes the same bytes as the List&lt;double&gt; writer, so either collection type can be
        /// used on the receiving side.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, double[] arr) {
            msg.WriteScalar(arr.Length);
            for (int i = 0; i < arr.Length; i++) {
                Nettention.Proud.Marshaler.Write(msg, arr[i]);
            }
        }

        /// <summary>
        /// The array is sized from the count before any element is read, so a negative count throws
        /// here, while the list reader would return an empty list.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out double[] arr) {
            int count = 0;
            msg.ReadScalar(ref count);
            arr = new double[count];
            for(int i = 0; i < arr.Length; i++) {
                double tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                arr[i] = tempvalue;
            }
        }
        /// <summary>
        /// bool elements use the same scheme: a scalar count, then one base bool write per element.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, System.Collections.Generic.List<bool> l) {
            msg.WriteScalar(l.Count);
            for (int i = 0; i < l.Count; i++) {
                Nettention.Proud.Marshaler.Write(msg, l[i]);
            }
        }
    
        /// <summary>
        /// Reads the count, then that many bools, appending them in order, so element i here is
        /// element i as sent.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out System.Collections.Generic.List<bool> l) {
            int count = 0;
            msg.ReadScalar(ref count);
            l = new System.Collections.Generic.List<bool>();
            for (int i = 0; i < count; i++) {
                bool tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                l.Add(tempvalue);
            }
        }
        /// <summary>
        /// Same layout as the bool list writer, so an array can be read back as a list.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, bool[] arr) {
            msg.WriteScalar(arr.Length);
            for (int i = 0; i < arr.Length; i++) {
                Nettention.Proud.Marshaler.Write(msg, arr[i]);
            }
        }

        /// <summary>
        /// A count of 0 gives an empty array. Any other value fixes the array length, and exactly
        /// that many bools are read.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out bool[] arr) {
            int count = 0;
            msg.ReadScalar(ref count);
            arr = new bool[count];
            for(int i = 0; i < arr.Length; i++) {
                bool tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                arr[i] = tempvalue;
            }
        }
        /// <summary>
        /// float and double have separate overloads, so the reader must use the float overload for
        /// data written here.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, System.Collections.Generic.List<float> l) {
            msg.WriteScalar(l.Count);
            for (int i = 0; i < l.Count; i++) {
                Nettention.Proud.Marshaler.Write(msg, l[i]);
            }
        }
    
        /// <summary>
        /// Reads the count, then that many floats, into a new list, in the order they were sent.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out System.Collections.Generic.List<float> l) {
            int count = 0;
            msg.ReadScalar(ref count);
            l = new System.Collections.Generic.List<float>();
            for (int i = 0; i < count; i++) {
                float tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                l.Add(tempvalue);
            }
        }
        /// <summary>
        /// Same layout as the float list writer: count first, then each float through the base
        /// writer.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, float[] arr) {
            msg.WriteScalar(arr.Length);
            for (int i = 0; i < arr.Length; i++) {
                Nettention.Proud.Marshaler.Write(msg, arr[i]);
            }
        }

        /// <summary>
        /// Sized from the count before reading, so a negative count throws here rather than giving
        /// an empty array.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out float[] arr) {
            int count = 0;
            msg.ReadScalar(ref count);
            arr = new float[count];
            for(int i = 0; i < arr.Length; i++) {
                float tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                arr[i] = tempvalue;
            }
        }
        /// <summary>
        /// Each string is encoded entirely by the base string writer. This loop only puts the count
        /// in front so the reader knows how many strings to read.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, System.Collections.Generic.List<string> l) {
            msg.WriteScalar(l.Count);
            for (int i = 0; i < l.Count; i++) {
                Nettention.Proud.Marshaler.Write(msg, l[i]);
            }
        }
    
        /// <summary>
        /// Reads the count, then calls the base string reader once per element, so each string's
        /// own encoding is decoded by the base library.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out System.Collections.Generic.List<string> l) {
            int count = 0;
            msg.ReadScalar(ref count);
            l = new System.Collections.Generic.List<string>();
            for (int i = 0; i < count; i++) {
                string tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                l.Add(tempvalue);
            }
        }
        /// <summary>
        /// Same layout as the string list writer, so a string[] and a List&lt;string&gt; can be
        /// swapped between sender and receiver.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, string[] arr) {
            msg.WriteScalar(arr.Length);
            for (int i = 0; i < arr.Length; i++) {
                Nettention.Proud.Marshaler.Write(msg, arr[i]);
            }
        }

        /// <summary>
        /// Fills each slot through the base string reader. The array length is fixed by the count
        /// before any string is read.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out string[] arr) {
            int count = 0;
            msg.ReadScalar(ref count);
            arr = new string[count];
            for(int i = 0; i < arr.Length; i++) {
                string tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                arr[i] = tempvalue;
            }
        }
        /// <summary>
        /// Writes bytes one at a time through the base byte writer after the scalar count. This is
        /// the same shape as every other collection here, not a single block copy.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, System.Collections.Generic.List<byte> l) {
            msg.WriteScalar(l.Count);
            for (int i = 0; i < l.Count; i++) {
                Nettention.Proud.Marshaler.Write(msg, l[i]);
            }
        }
    
        /// <summary>
        /// Reads the count, then that many single bytes, appending each one, so the list is rebuilt
        /// byte by byte.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out System.Collections.Generic.List<byte> l) {
            int count = 0;
            msg.ReadScalar(ref count);
            l = new System.Collections.Generic.List<byte>();
            for (int i = 0; i < count; i++) {
                byte tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                l.Add(tempvalue);
            }
        }
        /// <summary>
        /// Uses the per-element loop for byte[] as well, so its layout matches the List&lt;byte&gt;
        /// writer and the two can be swapped.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, byte[] arr) {
            msg.WriteScalar(arr.Length);
            for (int i = 0; i < arr.Length; i++) {
                Nettention.Proud.Marshaler.Write(msg, arr[i]);
            }
        }

        /// <summary>
        /// Allocates the whole array from the count, then fills it one byte at a time. A count of 0
        /// gives an empty array.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out byte[] arr) {
            int count = 0;
            msg.ReadScalar(ref count);
            arr = new byte[count];
            for(int i = 0; i < arr.Length; i++) {
                byte tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                arr[i] = tempvalue;
            }
        }
        /// <summary>
        /// long elements follow the same count-then-elements layout, each one written by the base
        /// long writer.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, System.Collections.Generic.List<long> l) {
            msg.WriteScalar(l.Count);
            for (int i = 0; i < l.Count; i++) {
                Nettention.Proud.Marshaler.Write(msg, l[i]);
            }
        }
    
        /// <summary>
        /// Reads the count, then that many longs, in order, into a new list.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out System.Collections.Generic.List<long> l) {
            int count = 0;
            msg.ReadScalar(ref count);
            l = new System.Collections.Generic.List<long>();
            for (int i = 0; i < count; i++) {
                long tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                l.Add(tempvalue);
            }
        }
        /// <summary>
        /// Same layout as the long list writer, so an array or a list can be used on either side.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, long[] arr) {
            msg.WriteScalar(arr.Length);
            for (int i = 0; i < arr.Length; i++) {
                Nettention.Proud.Marshaler.Write(msg, arr[i]);
            }
        }

        /// <summary>
        /// A negative count makes the array allocation throw. A count of 0 gives an empty array.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out long[] arr) {
            int count = 0;
            msg.ReadScalar(ref count);
            arr = new long[count];
            for(int i = 0; i < arr.Length; i++) {
                long tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                arr[i] = tempvalue;
            }
        }
        /// <summary>
        /// short elements use the same scheme, each one written by the base short writer, so the
        /// receiver must read shorts, not ints.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, System.Collections.Generic.List<short> l) {
            msg.WriteScalar(l.Count);
            for (int i = 0; i < l.Count; i++) {
                Nettention.Proud.Marshaler.Write(msg, l[i]);
            }
        }
    
        /// <summary>
        /// Reads the count, then that many shorts, appending them in the order sent.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out System.Collections.Generic.List<short> l) {
            int count = 0;
            msg.ReadScalar(ref count);
            l = new System.Collections.Generic.List<short>();
            for (int i = 0; i < count; i++) {
                short tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                l.Add(tempvalue);
            }
        }
        /// <summary>
        /// Same layout as the short list writer, count then elements.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, short[] arr) {
            msg.WriteScalar(arr.Length);
            for (int i = 0; i < arr.Length; i++) {
                Nettention.Proud.Marshaler.Write(msg, arr[i]);
            }
        }

        /// <summary>
        /// The array length comes from the count read first, and exactly that many shorts are then
        /// read into it.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out short[] arr) {
            int count = 0;
            msg.ReadScalar(ref count);
            arr = new short[count];
            for(int i = 0; i < arr.Length; i++) {
                short tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                arr[i] = tempvalue;
            }
        }
        /// <summary>
        /// ushort is a separate overload from short, so the receiver must read ushort here to use
        /// the matching base reader.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, System.Collections.Generic.List<ushort> l) {
            msg.WriteScalar(l.Count);
            for (int i = 0; i < l.Count; i++) {
                Nettention.Proud.Marshaler.Write(msg, l[i]);
            }
        }
    
        /// <summary>
        /// Reads the count, then that many ushorts, into a new, non-null list.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out System.Collections.Generic.List<ushort> l) {
            int count = 0;
            msg.ReadScalar(ref count);
            l = new System.Collections.Generic.List<ushort>();
            for (int i = 0; i < count; i++) {
                ushort tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                l.Add(tempvalue);
            }
        }
        /// <summary>
        /// Same layout as the ushort list writer, so the two collection types can be swapped.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ushort[] arr) {
            msg.WriteScalar(arr.Length);
            for (int i = 0; i < arr.Length; i++) {
                Nettention.Proud.Marshaler.Write(msg, arr[i]);
            }
        }

        /// <summary>
        /// Sized from the count before reading, so a negative count throws here, while the list
        /// reader would return an empty list.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out ushort[] arr) {
            int count = 0;
            msg.ReadScalar(ref count);
            arr = new ushort[count];
            for(int i = 0; i < arr.Length; i++) {
                ushort tempvalue;
                Nettention.Proud.Marshaler.Read(msg, out tempvalue);
                arr[i] = tempvalue;
            }
        }
        /// <summary>
        /// Uses the same count prefix as the primitive lists. Each element, however, is written by
        /// calling Write on this class rather than on the base. The Vector3 overload is therefore
        /// looked up among this class's members and the members it inherits.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, System.Collections.Generic.List<UnityEngine.Vector3> l) {
            msg.WriteScalar(l.Count);
            for (int i = 0; i < l.Count; i++) {
                Marshaler.Write(msg, l[i]);
            }
        }
    
        /// <summary>
        /// Reads the count, then reads each Vector3 through this class's own Read, the counterpart
        /// of the element write in the writer above.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out System.Collections.Generic.List<UnityEngine.Vector3> l) {
            int count = 0;
            msg.ReadScalar(ref count);
            l = new System.Collections.Generic.List<UnityEngine.Vector3>();
            for (int i = 0;i < count;i++) {
                UnityEngine.Vector3 tempvalue;
                Marshaler.Read(msg, out tempvalue);
                l.Add(tempvalue);
            }
        }

        /// <summary>
        /// Sends an enum as its int value through the base int writer. The data therefore holds
        /// only numbers, so renumbering enum members changes what the other side decodes.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, PayRoleInfoMessage e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// The first assignment is only a placeholder, because the cast below always overwrites e.
        /// The result is whatever int arrived. The cast does not check the value: an incoming 99
        /// becomes (PayRoleInfoMessage)99 even if no member has that number.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out PayRoleInfoMessage e) {
            e = PayRoleInfoMessage.SUCCESS;
            int o;
            // Reads a plain int with the base reader, matching the base int write in the writer
            // above.
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (PayRoleInfoMessage)o;
        }

        /// <summary>
        /// Same int encoding as the other enums; the (int) cast keeps the wire value equal to the
        /// member's number.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ChatState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// The default set here never reaches the caller, because e is assigned again from the int
        /// that was read.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out ChatState e) {
            e = ChatState.CHAT_STATE_NOT_ENOUGH_LEVEL_N_CASH;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ChatState)o;
        }

        /// <summary>
        /// Sent as an int, so the receiver must read this slot with the UseCouponResult reader, or
        /// with a plain int read.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, UseCouponResult e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// Any int is accepted; out-of-range values are passed through unchanged as UseCouponResult
        /// values.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out UseCouponResult e) {
            e = UseCouponResult.UCR_SUCCESS;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (UseCouponResult)o;
        }

        /// <summary>
        /// ErrorResult is written as its numeric value through the base int writer.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ErrorResult e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// The read consumes one int from the message, then casts it. SUCCESS is only the
        /// placeholder before that read.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out ErrorResult e) {
            e = ErrorResult.SUCCESS;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ErrorResult)o;
        }

        /// <summary>
        /// Error_Quest uses the same int encoding, so its numbering must match on both sides.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Error_Quest e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// Overwrites the placeholder with the cast int; the cast checks no member names.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out Error_Quest e) {
            e = Error_Quest.SUCCESS;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Error_Quest)o;
        }

        /// <summary>
        /// Error_MoveZone is sent as an int, like every other enum here.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Error_MoveZone e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Error_MoveZone e) {
            e = Error_MoveZone.SUCCESS;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Error_MoveZone)o;
        }

        /// <summary>
        /// SubError_MoveZone has its own overload, so it can be written right after an
        /// Error_MoveZone with each keeping its own type.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, SubError_MoveZone e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// FAILED_NONE is only the starting value; the int read from the message decides the
        /// result.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out SubError_MoveZone e) {
            e = SubError_MoveZone.FAILED_NONE;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (SubError_MoveZone)o;
        }

        /// <summary>
        /// Error_Friend is written through the base int writer after an explicit cast.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Error_Friend e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Error_Friend e) {
            e = Error_Friend.SUCCESS;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Error_Friend)o;
        }

        /// <summary>
        /// Error_Event uses the same int encoding, one base int per value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Error_Event e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Error_Event e) {
            e = Error_Event.SUCCESS;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Error_Event)o;
        }

        /// <summary>
        /// Error_Shop is sent as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Error_Shop e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Error_Shop e) {
            e = Error_Shop.SUCCESS;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Error_Shop)o;
        }

        /// <summary>
        /// Error_Remote is written as an int, so the receiver needs the matching overload, or an
        /// int read, at this position.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Error_Remote e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Error_Remote e) {
            e = Error_Remote.SUCCESS;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Error_Remote)o;
        }

        /// <summary>
        /// Error_Guild values travel as ints through the base writer.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Error_Guild e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Error_Guild e) {
            e = Error_Guild.SUCCESS;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Error_Guild)o;
        }

        public static void Write(Nettention.Proud.Message msg, Error_Party e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// Sucess is only the placeholder here; the value that arrives replaces it.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out Error_Party e) {
            e = Error_Party.Sucess;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Error_Party)o;
        }

        /// <summary>
        /// Error_Revival is sent as an int, like the other error enums.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Error_Revival e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Error_Revival e) {
            e = Error_Revival.Sucess;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Error_Revival)o;
        }

        /// <summary>
        /// ClientExpelReason is written as its int value, so members must keep the same numbers on
        /// both sides.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ClientExpelReason e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// None is only a placeholder; the cast of the received int replaces it, even when no
        /// member has that number.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out ClientExpelReason e) {
            e = ClientExpelReason.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ClientExpelReason)o;
        }

        /// <summary>
        /// MoveSyncDataType is sent as a whole int, not in a narrower form.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, MoveSyncDataType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out MoveSyncDataType e) {
            e = MoveSyncDataType.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (MoveSyncDataType)o;
        }

        /// <summary>
        /// ChatType is written as an int through the base writer.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ChatType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out ChatType e) {
            e = ChatType.System;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ChatType)o;
        }

        /// <summary>
        /// ChannelType uses the same int encoding.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ChannelType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out ChannelType e) {
            e = ChannelType.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ChannelType)o;
        }

        /// <summary>
        /// SystemMessageType is sent as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, SystemMessageType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out SystemMessageType e) {
            e = SystemMessageType.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (SystemMessageType)o;
        }

        /// <summary>
        /// ItemGetContents is written as an int, so the order of its members must not change
        /// independently on either side.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ItemGetContents e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// Cheat is only the starting value; the received int decides the result.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out ItemGetContents e) {
            e = ItemGetContents.Cheat;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ItemGetContents)o;
        }

        /// <summary>
        /// MapPoint values travel as ints.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, MapPoint e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out MapPoint e) {
            e = MapPoint.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (MapPoint)o;
        }

        /// <summary>
        /// MonsterAIType is sent as an int, one base int per value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, MonsterAIType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out MonsterAIType e) {
            e = MonsterAIType.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (MonsterAIType)o;
        }

        /// <summary>
        /// UnitAIState is written as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, UnitAIState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out UnitAIState e) {
            e = UnitAIState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (UnitAIState)o;
        }

        /// <summary>
        /// ItemState uses the base int writer after a cast.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ItemState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out ItemState e) {
            e = ItemState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ItemState)o;
        }

        /// <summary>
        /// MoveZoneType is sent as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, MoveZoneType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out MoveZoneType e) {
            e = MoveZoneType.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (MoveZoneType)o;
        }

        /// <summary>
        /// QuestState is written as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, QuestState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out QuestState e) {
            e = QuestState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (QuestState)o;
        }

        /// <summary>
        /// FriendState uses the same int encoding.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, FriendState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out FriendState e) {
            e = FriendState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (FriendState)o;
        }

        /// <summary>
        /// PartyUpdateType is sent as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, PartyUpdateType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// Join is only a placeholder; the int read below replaces it.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out PartyUpdateType e) {
            e = PartyUpdateType.Join;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (PartyUpdateType)o;
        }

        /// <summary>
        /// AchievementState is written as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, AchievementState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out AchievementState e) {
            e = AchievementState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (AchievementState)o;
        }

        /// <summary>
        /// GuildAdminType is sent as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, GuildAdminType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out GuildAdminType e) {
            // Normal is replaced by the cast of the received int.
            e = GuildAdminType.Normal;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (GuildAdminType)o;
        }

        /// <summary>
        /// GuildMemberState uses the base int writer after a cast.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, GuildMemberState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out GuildMemberState e) {
            e = GuildMemberState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (GuildMemberState)o;
        }

        /// <summary>
        /// GuildNewsType is sent as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, GuildNewsType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out GuildNewsType e) {
            e = GuildNewsType.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (GuildNewsType)o;
        }

        /// <summary>
        /// DeathMatch_ModeState is written as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, DeathMatch_ModeState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out DeathMatch_ModeState e) {
            e = DeathMatch_ModeState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (DeathMatch_ModeState)o;
        }

        /// <summary>
        /// ContentsRVRRewardType is sent as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ContentsRVRRewardType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// Win is only the starting value; the int that arrives decides the result.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out ContentsRVRRewardType e) {
            e = ContentsRVRRewardType.Win;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ContentsRVRRewardType)o;
        }

        /// <summary>
        /// ServerGroupCategory is written as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ServerGroupCategory e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out ServerGroupCategory e) {
            e = ServerGroupCategory.Normal;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ServerGroupCategory)o;
        }

        /// <summary>
        /// ServerGroupState is sent as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ServerGroupState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// White is replaced by whatever int is read.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out ServerGroupState e) {
            e = ServerGroupState.White;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ServerGroupState)o;
        }

        /// <summary>
        /// Capture_ModeState uses the same int encoding.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Capture_ModeState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Capture_ModeState e) {
            e = Capture_ModeState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Capture_ModeState)o;
        }

        /// <summary>
        /// ZoneState is written as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ZoneState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out ZoneState e) {
            e = ZoneState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ZoneState)o;
        }

        /// <summary>
        /// EliteDungeon_AcceptType is sent as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, EliteDungeon_AcceptType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out EliteDungeon_AcceptType e) {
            e = EliteDungeon_AcceptType.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (EliteDungeon_AcceptType)o;
        }

        /// <summary>
        /// PartyType is written as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, PartyType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out PartyType e) {
            e = PartyType.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (PartyType)o;
        }

        /// <summary>
        /// ContentsType is sent as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, ContentsType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out ContentsType e) {
            e = ContentsType.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (ContentsType)o;
        }

        /// <summary>
        /// EliteDungeon_ModeState uses the base int writer.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, EliteDungeon_ModeState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out EliteDungeon_ModeState e) {
            e = EliteDungeon_ModeState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (EliteDungeon_ModeState)o;
        }

        /// <summary>
        /// EliteDungeon_WaveState is sent as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, EliteDungeon_WaveState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// STAY is only a placeholder; the cast of the int read below replaces it.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out EliteDungeon_WaveState e) {
            e = EliteDungeon_WaveState.STAY;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (EliteDungeon_WaveState)o;
        }

        /// <summary>
        /// EventDungeon_ModeState is written as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, EventDungeon_ModeState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out EventDungeon_ModeState e) {
            e = EventDungeon_ModeState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (EventDungeon_ModeState)o;
        }

        /// <summary>
        /// EventDungeon_WaveState is sent as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, EventDungeon_WaveState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out EventDungeon_WaveState e) {
            e = EventDungeon_WaveState.STAY;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (EventDungeon_WaveState)o;
        }

        /// <summary>
        /// PortalType uses the same int encoding.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, PortalType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out PortalType e) {
            e = PortalType.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (PortalType)o;
        }

        /// <summary>
        /// EliteDungeon_EnterType is written as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, EliteDungeon_EnterType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// Direct is only the starting value; the received int decides the result.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out EliteDungeon_EnterType e) {
            e = EliteDungeon_EnterType.Direct;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (EliteDungeon_EnterType)o;
        }

        /// <summary>
        /// Occupy_ModeState is sent as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Occupy_ModeState e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Occupy_ModeState e) {
            e = Occupy_ModeState.None;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Occupy_ModeState)o;
        }

        /// <summary>
        /// Obj_Handing_State is written as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Obj_Handing_State e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Obj_Handing_State e) {
            e = Obj_Handing_State.NONE;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Obj_Handing_State)o;
        }

        /// <summary>
        /// Obj_Handing_Action is sent as an int, one base int per value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Obj_Handing_Action e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        public static void Read(Nettention.Proud.Message msg, out Obj_Handing_Action e) {
            e = Obj_Handing_Action.NONE;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Obj_Handing_Action)o;
        }

        /// <summary>
        /// Occupy_Role is written as an int.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Occupy_Role e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// OR_NONE is replaced by the cast of the received int, with no range check.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out Occupy_Role e) {
            e = Occupy_Role.OR_NONE;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Occupy_Role)o;
        }

        /// <summary>
        /// Occupy_Order is sent as its numeric value.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, Occupy_Order e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
        /// <summary>
        /// OO_NBase_Neutral is only a placeholder; the int read below sets the result.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out Occupy_Order e) {
            e = Occupy_Order.OO_NBase_Neutral;
            int o;
            Nettention.Proud.Marshaler.Read(msg, out o);
            e = (Occupy_Order)o;
        }

        /// <summary>
        /// PVP_KillType is written as a single int through the base writer, the same encoding as
        /// the other enums.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, PVP_KillType e) {
            Nettention.Proud.Marshaler.Write(msg, (int)e);
        }
    }
}
