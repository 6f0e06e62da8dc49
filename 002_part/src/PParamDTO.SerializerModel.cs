/// <summary>
/// Serializes and deserializes the PParamDTO object graph in protobuf wire format through the
/// protobuf-net TypeModel hooks. PParamData is the root: its writer emits a header sub-message and
/// repeated enum, const, table and resource sub-messages, each through the matching Write overload
/// between StartSubItem and EndSubItem, and its reader mirrors this with the matching Read
/// overloads. Serialize and Deserialize choose a method by the integer key GetKeyImpl returns,
/// which is the type's position in knownTypes, so those three must agree on order. Single int and
/// string members that are 0 or null are left off on write, and readers skip unknown field numbers.
/// ValueType travels through one fixed number table repeated in several writers and readers.
/// </summary>
public sealed class PParamDTOSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes one ConstDTO as fields 1 to 5 into whatever message dest is currently in; the caller,
    /// such as the PParamData writer or Serialize, has already opened any enclosing sub-item.
    /// Fields go out in ascending number order, and a member that is 0 or null produces no bytes,
    /// so a ConstDTO with every member at its default writes an empty message.
    /// </summary>
    private static void Write(PParamDTO.ConstDTO instance, global::ProtoBuf.ProtoWriter dest) 
    { 
        var typed_instance = instance; 
        // Only the exact type is accepted: an instance of a class derived from ConstDTO is
        // rejected by ThrowUnexpectedSubtype rather than written without its extra members. Each
        // class writer below opens with the same exact-type check.
        if (typed_instance.GetType() != typeof(PParamDTO.ConstDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PParamDTO.ConstDTO), typed_instance.GetType()); 
        int field_temp; 
        field_temp = typed_instance.id;; 
        // Zero is the protobuf default and is skipped, so a reader that sees no field 1 leaves id
        // as the new object holds it. Negative ids are still written; as int32 varints they take
        // ten bytes each.
        if(field_temp != 0)
        {
            // A tag is the field number shifted left three bits plus the wire type, so field 1
            // with Variant (0) becomes the single byte 8.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp, dest);
        }
        string? field_temp_0; 
        field_temp_0 = typed_instance.id_string;; 
        // The test is for null only, so an empty string is still written as a field of length 0
        // and reads back as empty. A null string leaves no field at all.
        if(field_temp_0 != null)
        {
            // Field 2 with wire type String (2) gives the tag (2 << 3) | 2 = 18. It is followed by
            // the UTF-8 byte length and then the bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_temp_0, dest);
        }
        global::PParamDTO.ValueType field_temp_1; 
        field_temp_1 = typed_instance.value_type;; 
        // ValueType.VT_None is the default and is left off the wire, just like zero ints. Every
        // other member is written as its fixed wire number from the table below, not as its
        // underlying enum value. The numbers have gaps: there is nothing between 4 and 11, and
        // VT_Enum is 99. Any change to this table must be mirrored in every Read switch, and in the
        // ValueType and ResourceDTO writers.
        if(field_temp_1 != global::PParamDTO.ValueType.VT_None)
        {
            // Field 3 as Variant gives the tag byte 24. The table number follows, so VT_Resource3
            // is written as the bytes 24 then 13, and VT_Enum as 24 then 99.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            switch (field_temp_1)
            {
                case global::PParamDTO.ValueType.VT_None:
                    ProtoBuf.ProtoWriter.WriteInt32(0,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Any:
                    ProtoBuf.ProtoWriter.WriteInt32(1,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Id:
                    ProtoBuf.ProtoWriter.WriteInt32(2,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Int:
                    ProtoBuf.ProtoWriter.WriteInt32(3,dest);
                    break;
                case global::PParamDTO.ValueType.VT_FixedPont:
                    ProtoBuf.ProtoWriter.WriteInt32(4,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource1:
                    ProtoBuf.ProtoWriter.WriteInt32(11,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource2:
                    ProtoBuf.ProtoWriter.WriteInt32(12,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource3:
                    ProtoBuf.ProtoWriter.WriteInt32(13,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource4:
                    ProtoBuf.ProtoWriter.WriteInt32(14,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource5:
                    ProtoBuf.ProtoWriter.WriteInt32(15,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource6:
                    ProtoBuf.ProtoWriter.WriteInt32(16,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource7:
                    ProtoBuf.ProtoWriter.WriteInt32(17,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource8:
                    ProtoBuf.ProtoWriter.WriteInt32(18,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource9:
                    ProtoBuf.ProtoWriter.WriteInt32(19,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource10:
                    ProtoBuf.ProtoWriter.WriteInt32(20,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Enum:
                    ProtoBuf.ProtoWriter.WriteInt32(99,dest);
                    break;
                // A ValueType outside the table, such as one cast from an arbitrary integer,
                // reaches ThrowEnumException. By the time this runs, the field 3 header has
                // already been written to dest.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, field_temp_1);
                    break; 
            }
        }
        int field_temp_2; 
        field_temp_2 = typed_instance.int_value;; 
        // int_value follows the same rule as id: 0 is omitted, so a 0 and a value never set look
        // identical on the wire.
        if(field_temp_2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp_2, dest);
        }
        string? field_temp_3; 
        field_temp_3 = typed_instance.string_value;; 
        // Like id_string, string_value keeps null and empty apart: null is omitted, and empty is
        // written with length 0.
        if(field_temp_3 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_temp_3, dest);
        } 
    } 
    /// <summary>
    /// Reads ConstDTO fields until ReadFieldHeader returns 0 or less, which marks the end of the
    /// current sub-message or stream. When instance is non-null, the fields are merged into it:
    /// only fields present on the wire overwrite members, and the rest keep their values. Fields
    /// may arrive in any order, and when a scalar field repeats, the last occurrence wins.
    /// </summary>
    private static PParamDTO.ConstDTO Read(PParamDTO.ConstDTO instance, global::ProtoBuf.ProtoReader source) 
    { 
        int field; 
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                // The object is created on the first field that arrives and registered with
                // NoteObject before any member is set. Every case repeats this step because any
                // field number may come first.
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ConstDTO(), source);
                instance.id = source.ReadInt32(); 
                break;
            case 2:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ConstDTO(), source);
                instance.id_string = source.ReadString(); 
                break;
            case 3:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ConstDTO(), source);
                PParamDTO.ValueType value_type;
                // The raw Int32 is mapped through the inverse of the writer's table, so 13 becomes
                // VT_Resource3 and 99 becomes VT_Enum. An explicit 0 is accepted and yields
                // VT_None, although the writer never emits 0 for this field.
                var key_temp_3 = source.ReadInt32();
                switch (key_temp_3)
                {
                    case 0:
                        value_type = global::PParamDTO.ValueType.VT_None;
                        break;
                    case 1:
                        value_type = global::PParamDTO.ValueType.VT_Any;
                        break;
                    case 2:
                        value_type = global::PParamDTO.ValueType.VT_Id;
                        break;
                    case 3:
                        value_type = global::PParamDTO.ValueType.VT_Int;
                        break;
                    case 4:
                        value_type = global::PParamDTO.ValueType.VT_FixedPont;
                        break;
                    case 11:
                        value_type = global::PParamDTO.ValueType.VT_Resource1;
                        break;
                    case 12:
                        value_type = global::PParamDTO.ValueType.VT_Resource2;
                        break;
                    case 13:
                        value_type = global::PParamDTO.ValueType.VT_Resource3;
                        break;
                    case 14:
                        value_type = global::PParamDTO.ValueType.VT_Resource4;
                        break;
                    case 15:
                        value_type = global::PParamDTO.ValueType.VT_Resource5;
                        break;
                    case 16:
                        value_type = global::PParamDTO.ValueType.VT_Resource6;
                        break;
                    case 17:
                        value_type = global::PParamDTO.ValueType.VT_Resource7;
                        break;
                    case 18:
                        value_type = global::PParamDTO.ValueType.VT_Resource8;
                        break;
                    case 19:
                        value_type = global::PParamDTO.ValueType.VT_Resource9;
                        break;
                    case 20:
                        value_type = global::PParamDTO.ValueType.VT_Resource10;
                        break;
                    case 99:
                        value_type = global::PParamDTO.ValueType.VT_Enum;
                        break;
                    // Any number outside the table, such as 5 or 21, fails the whole read through
                    // ThrowEnumException instead of storing an unknown enum value. The throw after
                    // it only lets C# flow analysis treat value_type as assigned.
                    default:
                        source.ThrowEnumException(typeof(PParamDTO.ValueType), key_temp_3); 
                        throw null!; // unreachable
                }
                // The member is set only after the switch has matched, so a rejected number leaves
                // the earlier value_type untouched.
                instance.value_type = value_type; 
                break;
            case 4:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ConstDTO(), source);
                instance.int_value = source.ReadInt32(); 
                break;
            case 5:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ConstDTO(), source);
                instance.string_value = source.ReadString(); 
                break;
            // Unknown field numbers, such as a 6, are skipped according to their wire type, so
            // extra fields do not stop the read. The object is still created here, which keeps the
            // result non-null.
            default:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ConstDTO(), source);
                source.SkipField(); 
                break;
        }
        // An empty message, which is what a ConstDTO with every member at its default writes,
        // still yields a new registered instance rather than null.
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ConstDTO(), source); 
        return instance; 
    } 
    /// <summary>
    /// Writes an EnumDTO: id as field 1, id_string as field 2, then each entry of enumerators as
    /// its own field 3 sub-message. A null list and an empty list both write nothing for field 3,
    /// so the reader cannot tell them apart.
    /// </summary>
    private static void Write(PParamDTO.EnumDTO instance, global::ProtoBuf.ProtoWriter dest) 
    { 
        var typed_instance = instance; 
        if (typed_instance.GetType() != typeof(PParamDTO.EnumDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PParamDTO.EnumDTO), typed_instance.GetType()); 
        int field_temp; 
        field_temp = typed_instance.id;; 
        if(field_temp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp, dest);
        }
        string? field_temp_0; 
        field_temp_0 = typed_instance.id_string;; 
        if(field_temp_0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_temp_0, dest);
        }
        System.Collections.Generic.List<global::PParamDTO.EnumeratorDTO>? field_temp_1; 
        field_temp_1 = typed_instance.enumerators;; 
        // The foreach is the body of this if, so a null list is skipped rather than enumerated.
        if(field_temp_1 != null)
        foreach (var item in field_temp_1)
        {
            // The list is not packed: each element gets its own header. Three enumerators produce
            // three separate field 3 entries, and the reader's loop collects them back in the same
            // order.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested Write, so the element's bytes form
            // one length-delimited value. The token must go back to EndSubItem in nesting order.
            ProtoBuf.SubItemToken token_field_temp_1 = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_field_temp_1, dest);
        } 
    } 
    /// <summary>
    /// Reads an EnumDTO with the same lazy creation, last-value-wins scalars and skipping of
    /// unknown fields as the ConstDTO reader. Field 3 appends EnumeratorDTO entries to the
    /// enumerators list.
    /// </summary>
    private static PParamDTO.EnumDTO Read(PParamDTO.EnumDTO instance, global::ProtoBuf.ProtoReader source) 
    { 
        int field; 
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.EnumDTO(), source);
                instance.id = source.ReadInt32(); 
                break;
            case 2:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.EnumDTO(), source);
                instance.id_string = source.ReadString(); 
                break;
            case 3:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.EnumDTO(), source);
                // The existing list is reused, so reading into an instance that already has
                // enumerators appends to them instead of replacing them.
                global::System.Collections.Generic.List<global::PParamDTO.EnumeratorDTO>? tmp_3 = instance.enumerators;
                global::System.Collections.Generic.List<global::PParamDTO.EnumeratorDTO>? tmp_3_orig = tmp_3;
                // A null list is replaced by a fresh one, which is stored on the instance only
                // after the loop below.
                if (tmp_3 is null) tmp_3 = new global::System.Collections.Generic.List<PParamDTO.EnumeratorDTO>();
                // FieldNumber is the number of the header just read, which is 3 here. The loop
                // uses it to keep consuming consecutive entries of the same field.
                int field_key_3_outer = source.FieldNumber;
            // Each pass opens the sub-message, reads a brand-new EnumeratorDTO, closes the
            // sub-message and appends the result; passing null means nothing is merged.
            // TryReadFieldHeader advances only when the next header is also field 3, otherwise the
            // outer loop reads it. For example, headers 3, 3, 1, 3 add two items, set id, then
            // re-enter this case and add a third item to the same list.
            do { global::ProtoBuf.SubItemToken tmp = global::ProtoBuf.ProtoReader.StartSubItem(source); var item = Read((PParamDTO.EnumeratorDTO?)null, source); global::ProtoBuf.ProtoReader.EndSubItem(tmp, source); tmp_3.Add(item); } while (source.TryReadFieldHeader(field_key_3_outer));
                // The list is stored only when it was newly created. An existing list was changed
                // in place and needs no store.
                if (!ReferenceEquals(tmp_3_orig, tmp_3)) instance.enumerators = tmp_3;
                break;
            default:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.EnumDTO(), source);
                source.SkipField(); 
                break;
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.EnumDTO(), source); 
        return instance; 
    } 
    /// <summary>
    /// Writes an EnumeratorDTO as id (1), id_string (2) and value (3), each omitted when 0 or null.
    /// This is the sub-message body written for each entry of EnumDTO.enumerators.
    /// </summary>
    private static void Write(PParamDTO.EnumeratorDTO instance, global::ProtoBuf.ProtoWriter dest) 
    { 
        var typed_instance = instance; 
        if (typed_instance.GetType() != typeof(PParamDTO.EnumeratorDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PParamDTO.EnumeratorDTO), typed_instance.GetType()); 
        int field_temp; 
        field_temp = typed_instance.id;; 
        if(field_temp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp, dest);
        }
        string? field_temp_0; 
        field_temp_0 = typed_instance.id_string;; 
        if(field_temp_0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_temp_0, dest);
        }
        int field_temp_1; 
        field_temp_1 = typed_instance.value;; 
        // An enumerator whose value is 0 writes no field 3. The reader then leaves value as the
        // freshly constructed object has it.
        if(field_temp_1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp_1, dest);
        } 
    } 
    /// <summary>
    /// Reads an EnumeratorDTO. The EnumDTO reader always passes null here, so each list entry gets
    /// its own new object; Deserialize with key 2 may pass an existing one to merge into.
    /// </summary>
    private static PParamDTO.EnumeratorDTO Read(PParamDTO.EnumeratorDTO instance, global::ProtoBuf.ProtoReader source) 
    { 
        int field; 
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.EnumeratorDTO(), source);
                instance.id = source.ReadInt32(); 
                break;
            case 2:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.EnumeratorDTO(), source);
                instance.id_string = source.ReadString(); 
                break;
            // Field 3 here is the int value, unlike field 3 of EnumDTO, which is the repeated
            // enumerator list.
            case 3:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.EnumeratorDTO(), source);
                instance.value = source.ReadInt32(); 
                break;
            default:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.EnumeratorDTO(), source);
                source.SkipField(); 
                break;
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.EnumeratorDTO(), source); 
        return instance; 
    } 
    /// <summary>
    /// Writes a FieldDTO with id, id_string and key_value as fields 1 to 3, leaving out zero and
    /// null. These are the entries of TableDTO.fields.
    /// </summary>
    private static void Write(PParamDTO.FieldDTO instance, global::ProtoBuf.ProtoWriter dest) 
    { 
        var typed_instance = instance; 
        if (typed_instance.GetType() != typeof(PParamDTO.FieldDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PParamDTO.FieldDTO), typed_instance.GetType()); 
        int field_temp; 
        field_temp = typed_instance.id;; 
        if(field_temp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp, dest);
        }
        string? field_temp_0; 
        field_temp_0 = typed_instance.id_string;; 
        if(field_temp_0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_temp_0, dest);
        }
        int field_temp_1; 
        field_temp_1 = typed_instance.key_value;; 
        if(field_temp_1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp_1, dest);
        } 
    } 
    /// <summary>
    /// Reads a FieldDTO with last-value-wins scalars and skips unknown numbers. An empty
    /// sub-message yields a new instance with no member set.
    /// </summary>
    private static PParamDTO.FieldDTO Read(PParamDTO.FieldDTO instance, global::ProtoBuf.ProtoReader source) 
    { 
        int field; 
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.FieldDTO(), source);
                instance.id = source.ReadInt32(); 
                break;
            case 2:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.FieldDTO(), source);
                instance.id_string = source.ReadString(); 
                break;
            case 3:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.FieldDTO(), source);
                instance.key_value = source.ReadInt32(); 
                break;
            default:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.FieldDTO(), source);
                source.SkipField(); 
                break;
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.FieldDTO(), source); 
        return instance; 
    } 
    /// <summary>
    /// Writes the three version numbers of a HeaderDTO as varint fields 1 to 3. A 0 version is not
    /// written, so version 2.0.5 puts only fields 1 and 3 on the wire.
    /// </summary>
    private static void Write(PParamDTO.HeaderDTO instance, global::ProtoBuf.ProtoWriter dest) 
    { 
        var typed_instance = instance; 
        if (typed_instance.GetType() != typeof(PParamDTO.HeaderDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PParamDTO.HeaderDTO), typed_instance.GetType()); 
        int field_temp; 
        field_temp = typed_instance.major_version;; 
        if(field_temp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp, dest);
        }
        int field_temp_0; 
        field_temp_0 = typed_instance.minor_version;; 
        if(field_temp_0 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp_0, dest);
        }
        int field_temp_1; 
        field_temp_1 = typed_instance.patch_version;; 
        if(field_temp_1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp_1, dest);
        } 
    } 
    /// <summary>
    /// Reads the HeaderDTO version numbers. When it merges into an existing header, a version
    /// absent from the stream, such as a 0 minor version the writer left out, keeps the header's
    /// earlier value instead of becoming 0.
    /// </summary>
    private static PParamDTO.HeaderDTO Read(PParamDTO.HeaderDTO instance, global::ProtoBuf.ProtoReader source) 
    { 
        int field; 
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.HeaderDTO(), source);
                instance.major_version = source.ReadInt32(); 
                break;
            case 2:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.HeaderDTO(), source);
                instance.minor_version = source.ReadInt32(); 
                break;
            case 3:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.HeaderDTO(), source);
                instance.patch_version = source.ReadInt32(); 
                break;
            default:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.HeaderDTO(), source);
                source.SkipField(); 
                break;
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.HeaderDTO(), source); 
        return instance; 
    } 
    /// <summary>
    /// Writes the root PParamData: the header as field 1, then every EnumDTO, ConstDTO, TableDTO
    /// and ResourceDTO as repeated fields 2 to 5, each element in its own length-delimited
    /// sub-message. The groups are written in that order, but the reader accepts them in any order.
    /// </summary>
    private static void Write(PParamDTO.PParamData instance, global::ProtoBuf.ProtoWriter dest) 
    { 
        var typed_instance = instance; 
        if (typed_instance.GetType() != typeof(PParamDTO.PParamData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PParamDTO.PParamData), typed_instance.GetType()); 
        PParamDTO.HeaderDTO? field_temp; 
        field_temp = typed_instance.header;; 
        // A null header writes no field 1, and on read the header member is then left untouched.
        if(field_temp is not null)
        {
            // Field 1 uses wire type String because the sub-message is length-prefixed, which
            // makes the tag byte (1 << 3) | 2 = 10.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_field_temp = ProtoBuf.ProtoWriter.StartSubItem(field_temp, dest);
            Write(field_temp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_field_temp, dest);
        }
        System.Collections.Generic.List<global::PParamDTO.EnumDTO>? field_temp_0; 
        field_temp_0 = typed_instance.enums;; 
        // A null list is skipped as a whole, and an empty list likewise adds no bytes.
        if(field_temp_0 != null)
        foreach (var item in field_temp_0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_field_temp_0 = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_field_temp_0, dest);
        }
        System.Collections.Generic.List<global::PParamDTO.ConstDTO>? field_temp_1; 
        field_temp_1 = typed_instance.consts;; 
        if(field_temp_1 != null)
        foreach (var item in field_temp_1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_field_temp_1 = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_field_temp_1, dest);
        }
        System.Collections.Generic.List<global::PParamDTO.TableDTO>? field_temp_2; 
        field_temp_2 = typed_instance.tables;; 
        if(field_temp_2 != null)
        foreach (var item in field_temp_2)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_field_temp_2 = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_field_temp_2, dest);
        }
        System.Collections.Generic.List<global::PParamDTO.ResourceDTO>? field_temp_3; 
        field_temp_3 = typed_instance.resources;; 
        if(field_temp_3 != null)
        foreach (var item in field_temp_3)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_field_temp_3 = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_field_temp_3, dest);
        } 
    } 
    /// <summary>
    /// Reads the root PParamData, merging into instance when one is given. Field 1 merges into the
    /// existing header, and fields 2 to 5 append to the existing lists, so reading two streams into
    /// one object concatenates their repeated groups.
    /// </summary>
    private static PParamDTO.PParamData Read(PParamDTO.PParamData instance, global::ProtoBuf.ProtoReader source) 
    { 
        int field; 
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                {
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.PParamData(), source);
                    // The existing header is handed to the HeaderDTO reader, so a header already
                    // present is updated in place rather than replaced. A second field 1 later in
                    // the stream merges into that same header again.
                    var tmp_0 = instance;
                    var tmp_0_0 = tmp_0.header;
                    // EndSubItem with this token returns the reader to the enclosing root message
                    // after the nested header read.
                    ProtoBuf.SubItemToken tmp_0_1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmp_0_2 = Read(tmp_0_0, source);
                    ProtoBuf.ProtoReader.EndSubItem(tmp_0_1, source);
                    // The HeaderDTO reader creates a new object when it is given null, so this
                    // store changes header only when it was null before.
                    if (tmp_0_2 is not null)
                        tmp_0.header = tmp_0_2;
                }
                break;
            case 2:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.PParamData(), source);
                // The four repeated cases share one pattern: reuse the list or create one, read
                // every consecutive sub-message for this field number with a null seed, append
                // each result, and store the list only if it was newly created.
                global::System.Collections.Generic.List<global::PParamDTO.EnumDTO>? tmp_1 = instance.enums;
                global::System.Collections.Generic.List<global::PParamDTO.EnumDTO>? tmp_1_orig = tmp_1;
                if (tmp_1 is null) tmp_1 = new global::System.Collections.Generic.List<PParamDTO.EnumDTO>();
                int field_key_1_outer = source.FieldNumber;
            // Each element is a fresh EnumDTO read between StartSubItem and EndSubItem, and its
            // own enumerators are gathered inside that nested read.
            do { global::ProtoBuf.SubItemToken tmp = global::ProtoBuf.ProtoReader.StartSubItem(source); var item = Read((PParamDTO.EnumDTO?)null, source); global::ProtoBuf.ProtoReader.EndSubItem(tmp, source); tmp_1.Add(item); } while (source.TryReadFieldHeader(field_key_1_outer));
                if (!ReferenceEquals(tmp_1_orig, tmp_1)) instance.enums = tmp_1;
                break;
            case 3:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.PParamData(), source);
                global::System.Collections.Generic.List<global::PParamDTO.ConstDTO>? tmp_2 = instance.consts;
                global::System.Collections.Generic.List<global::PParamDTO.ConstDTO>? tmp_2_orig = tmp_2;
                if (tmp_2 is null) tmp_2 = new global::System.Collections.Generic.List<PParamDTO.ConstDTO>();
                int field_key_2_outer = source.FieldNumber;
            // ConstDTO entries are appended in stream order. For example, an existing list of 2
            // plus 3 entries in the stream ends with 5.
            do { global::ProtoBuf.SubItemToken tmp = global::ProtoBuf.ProtoReader.StartSubItem(source); var item = Read((PParamDTO.ConstDTO?)null, source); global::ProtoBuf.ProtoReader.EndSubItem(tmp, source); tmp_2.Add(item); } while (source.TryReadFieldHeader(field_key_2_outer));
                if (!ReferenceEquals(tmp_2_orig, tmp_2)) instance.consts = tmp_2;
                break;
            case 4:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.PParamData(), source);
                global::System.Collections.Generic.List<global::PParamDTO.TableDTO>? tmp_4 = instance.tables;
                global::System.Collections.Generic.List<global::PParamDTO.TableDTO>? tmp_4_orig = tmp_4;
                if (tmp_4 is null) tmp_4 = new global::System.Collections.Generic.List<PParamDTO.TableDTO>();
                int field_key_4_outer = source.FieldNumber;
            // Table entries are read the same way, and each TableDTO carries its fields, content
            // and attributes inside its own sub-message.
            do { global::ProtoBuf.SubItemToken tmp = global::ProtoBuf.ProtoReader.StartSubItem(source); var item = Read((PParamDTO.TableDTO?)null, source); global::ProtoBuf.ProtoReader.EndSubItem(tmp, source); tmp_4.Add(item); } while (source.TryReadFieldHeader(field_key_4_outer));
                if (!ReferenceEquals(tmp_4_orig, tmp_4)) instance.tables = tmp_4;
                break;
            case 5:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.PParamData(), source);
                global::System.Collections.Generic.List<global::PParamDTO.ResourceDTO>? tmp_5 = instance.resources;
                global::System.Collections.Generic.List<global::PParamDTO.ResourceDTO>? tmp_5_orig = tmp_5;
                if (tmp_5 is null) tmp_5 = new global::System.Collections.Generic.List<PParamDTO.ResourceDTO>();
                int field_key_5_outer = source.FieldNumber;
            // Resource entries follow the same pattern. If the stream holds no field 5 at all, the
            // resources list stays as it was, possibly null.
            do { global::ProtoBuf.SubItemToken tmp = global::ProtoBuf.ProtoReader.StartSubItem(source); var item = Read((PParamDTO.ResourceDTO?)null, source); global::ProtoBuf.ProtoReader.EndSubItem(tmp, source); tmp_5.Add(item); } while (source.TryReadFieldHeader(field_key_5_outer));
                if (!ReferenceEquals(tmp_5_orig, tmp_5)) instance.resources = tmp_5;
                break;
            default:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.PParamData(), source);
                // Unknown fields at the root, such as a 6, are skipped, so a stream that carries
                // extra field numbers still loads.
                source.SkipField(); 
                break;
        }
        // An empty root stream still returns a new PParamData, with header and lists as the
        // constructor leaves them.
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.PParamData(), source); 
        return instance; 
    } 
    /// <summary>
    /// Writes a ResourceDTO: id as field 1, id_string as field 2, value_type as field 3 through the
    /// shared ValueType table, and raw_data as the string field 4.
    /// </summary>
    private static void Write(PParamDTO.ResourceDTO instance, global::ProtoBuf.ProtoWriter dest) 
    { 
        var typed_instance = instance; 
        if (typed_instance.GetType() != typeof(PParamDTO.ResourceDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PParamDTO.ResourceDTO), typed_instance.GetType()); 
        int field_temp; 
        field_temp = typed_instance.id;; 
        if(field_temp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp, dest);
        }
        string? field_temp_0; 
        field_temp_0 = typed_instance.id_string;; 
        if(field_temp_0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_temp_0, dest);
        }
        global::PParamDTO.ValueType field_temp_1; 
        field_temp_1 = typed_instance.value_type;; 
        // As for ConstDTO, VT_None leaves out field 3 entirely, and every other value is written
        // as its table number after the tag byte 24.
        if(field_temp_1 != global::PParamDTO.ValueType.VT_None)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            switch (field_temp_1)
            {
                case global::PParamDTO.ValueType.VT_None:
                    ProtoBuf.ProtoWriter.WriteInt32(0,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Any:
                    ProtoBuf.ProtoWriter.WriteInt32(1,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Id:
                    ProtoBuf.ProtoWriter.WriteInt32(2,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Int:
                    ProtoBuf.ProtoWriter.WriteInt32(3,dest);
                    break;
                case global::PParamDTO.ValueType.VT_FixedPont:
                    ProtoBuf.ProtoWriter.WriteInt32(4,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource1:
                    ProtoBuf.ProtoWriter.WriteInt32(11,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource2:
                    ProtoBuf.ProtoWriter.WriteInt32(12,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource3:
                    ProtoBuf.ProtoWriter.WriteInt32(13,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource4:
                    ProtoBuf.ProtoWriter.WriteInt32(14,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource5:
                    ProtoBuf.ProtoWriter.WriteInt32(15,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource6:
                    ProtoBuf.ProtoWriter.WriteInt32(16,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource7:
                    ProtoBuf.ProtoWriter.WriteInt32(17,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource8:
                    ProtoBuf.ProtoWriter.WriteInt32(18,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource9:
                    ProtoBuf.ProtoWriter.WriteInt32(19,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Resource10:
                    ProtoBuf.ProtoWriter.WriteInt32(20,dest);
                    break;
                case global::PParamDTO.ValueType.VT_Enum:
                    ProtoBuf.ProtoWriter.WriteInt32(99,dest);
                    break;
                // An unmapped ValueType throws here, after the field 3 header has already been
                // written.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, field_temp_1);
                    break; 
            }
        }
        string? field_temp_2; 
        field_temp_2 = typed_instance.raw_data;; 
        // raw_data goes out as a protobuf string field, that is, as length-prefixed UTF-8 text.
        // Null leaves it out, and an empty string writes a field of length 0.
        if(field_temp_2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_temp_2, dest);
        } 
    } 
    /// <summary>
    /// Reads a ResourceDTO. Field 3 is decoded through the same table as in the ConstDTO reader,
    /// and numbers outside that table are rejected.
    /// </summary>
    private static PParamDTO.ResourceDTO Read(PParamDTO.ResourceDTO instance, global::ProtoBuf.ProtoReader source) 
    { 
        int field; 
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ResourceDTO(), source);
                instance.id = source.ReadInt32(); 
                break;
            case 2:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ResourceDTO(), source);
                instance.id_string = source.ReadString(); 
                break;
            case 3:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ResourceDTO(), source);
                PParamDTO.ValueType value_type;
                // For example, a stored 20 becomes VT_Resource10 and 99 becomes VT_Enum. The
                // numbers 5 to 10 and 21 to 98 are not in the table.
                var key_temp_3 = source.ReadInt32();
                switch (key_temp_3)
                {
                    case 0:
                        value_type = global::PParamDTO.ValueType.VT_None;
                        break;
                    case 1:
                        value_type = global::PParamDTO.ValueType.VT_Any;
                        break;
                    case 2:
                        value_type = global::PParamDTO.ValueType.VT_Id;
                        break;
                    case 3:
                        value_type = global::PParamDTO.ValueType.VT_Int;
                        break;
                    case 4:
                        value_type = global::PParamDTO.ValueType.VT_FixedPont;
                        break;
                    case 11:
                        value_type = global::PParamDTO.ValueType.VT_Resource1;
                        break;
                    case 12:
                        value_type = global::PParamDTO.ValueType.VT_Resource2;
                        break;
                    case 13:
                        value_type = global::PParamDTO.ValueType.VT_Resource3;
                        break;
                    case 14:
                        value_type = global::PParamDTO.ValueType.VT_Resource4;
                        break;
                    case 15:
                        value_type = global::PParamDTO.ValueType.VT_Resource5;
                        break;
                    case 16:
                        value_type = global::PParamDTO.ValueType.VT_Resource6;
                        break;
                    case 17:
                        value_type = global::PParamDTO.ValueType.VT_Resource7;
                        break;
                    case 18:
                        value_type = global::PParamDTO.ValueType.VT_Resource8;
                        break;
                    case 19:
                        value_type = global::PParamDTO.ValueType.VT_Resource9;
                        break;
                    case 20:
                        value_type = global::PParamDTO.ValueType.VT_Resource10;
                        break;
                    case 99:
                        value_type = global::PParamDTO.ValueType.VT_Enum;
                        break;
                    // An unlisted number aborts the read here, leaving the earlier value_type as
                    // it was.
                    default:
                        source.ThrowEnumException(typeof(PParamDTO.ValueType), key_temp_3); 
                        throw null!; // unreachable
                }
                instance.value_type = value_type; 
                break;
            case 4:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ResourceDTO(), source);
                instance.raw_data = source.ReadString(); 
                break;
            default:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ResourceDTO(), source);
                source.SkipField(); 
                break;
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.ResourceDTO(), source); 
        return instance; 
    } 
    /// <summary>
    /// Writes a TableDTO: id and id_string, each FieldDTO as a field 3 sub-message, no_rows as
    /// field 4, every content integer as its own field 5, and each non-null custom attribute as a
    /// field 6 string.
    /// </summary>
    private static void Write(PParamDTO.TableDTO instance, global::ProtoBuf.ProtoWriter dest) 
    { 
        var typed_instance = instance; 
        if (typed_instance.GetType() != typeof(PParamDTO.TableDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PParamDTO.TableDTO), typed_instance.GetType()); 
        int field_temp; 
        field_temp = typed_instance.id;; 
        if(field_temp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp, dest);
        }
        string? field_temp_0; 
        field_temp_0 = typed_instance.id_string;; 
        if(field_temp_0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_temp_0, dest);
        }
        System.Collections.Generic.List<global::PParamDTO.FieldDTO>? field_temp_1; 
        field_temp_1 = typed_instance.fields;; 
        // Each FieldDTO becomes one field 3 sub-message, and a null list is skipped.
        if(field_temp_1 != null)
        foreach (var item in field_temp_1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_field_temp_1 = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_field_temp_1, dest);
        }
        int field_temp_2; 
        field_temp_2 = typed_instance.no_rows;; 
        // no_rows is written as a separate count, and nothing here compares it with the length of
        // content.
        if(field_temp_2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_temp_2, dest);
        }
        int[]? field_temp_3; 
        field_temp_3 = typed_instance.content;; 
        // content is written unpacked: each int gets its own tag. An array {7, 0, 7} emits three
        // field 5 entries, zero included, because the rule of leaving out zeros covers only single
        // fields.
        if(field_temp_3 != null)
        foreach (var item in field_temp_3)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
        }
        string[]? field_temp_4; 
        field_temp_4 = typed_instance.custom_attributes;; 
        if(field_temp_4 != null)
        foreach (var item in field_temp_4)
        {
            // Null attributes are dropped, so {"a", null, "b"} reads back as two elements and the
            // later indices shift down by one. An empty string is not null, so it is still
            // written.
            if (item == default(string)) continue;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(item, dest);
        } 
    } 
    /// <summary>
    /// Reads a TableDTO. The fields list grows like the other list readers, while content and
    /// custom_attributes are arrays that are rebuilt larger each time their field occurs.
    /// </summary>
    private static PParamDTO.TableDTO Read(PParamDTO.TableDTO instance, global::ProtoBuf.ProtoReader source) 
    { 
        int field; 
        while ((field = source.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.TableDTO(), source);
                instance.id = source.ReadInt32(); 
                break;
            case 2:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.TableDTO(), source);
                instance.id_string = source.ReadString(); 
                break;
            case 3:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.TableDTO(), source);
                global::System.Collections.Generic.List<global::PParamDTO.FieldDTO>? tmp_3 = instance.fields;
                global::System.Collections.Generic.List<global::PParamDTO.FieldDTO>? tmp_3_orig = tmp_3;
                if (tmp_3 is null) tmp_3 = new global::System.Collections.Generic.List<PParamDTO.FieldDTO>();
                int field_key_3_outer = source.FieldNumber;
            do { global::ProtoBuf.SubItemToken tmp = global::ProtoBuf.ProtoReader.StartSubItem(source); var item = Read((PParamDTO.FieldDTO?)null, source); global::ProtoBuf.ProtoReader.EndSubItem(tmp, source); tmp_3.Add(item); } while (source.TryReadFieldHeader(field_key_3_outer));
                if (!ReferenceEquals(tmp_3_orig, tmp_3)) instance.fields = tmp_3;
                break;
            case 4:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.TableDTO(), source);
                instance.no_rows = source.ReadInt32(); 
                break;
            case 5:
                {
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.TableDTO(), source);
                        // The existing content array is kept and the new values are first gathered
                        // into a list, because an array cannot grow in place.
                        var tmp14Value = instance.content;
                        global::System.Collections.Generic.List<int> tmp14Items = new();
                        // Two encodings are accepted: a packed run, length-delimited with wire
                        // type String and holding many varints, or the unpacked form this class's
                        // writer emits, one varint per field 5 header.
                        if (source.WireType == ProtoBuf.WireType.String) 
                        {
                            ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(source); 
                            // HasSubValue reports whether more varints remain inside the packed
                            // run, so reading stops exactly at its end.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) 
                                tmp14Items.Add(source.ReadInt32());
                            ProtoBuf.ProtoReader.EndSubItem(subToken, source); 
                        }
                        else
                        {
                            // field is set to 5 here for the unpacked loop. The outer while
                            // assigns field again on its next header read, so this does not change
                            // which case the outer loop takes next.
                            field = source.FieldNumber; 
                            // Consecutive unpacked entries are consumed together. For example,
                            // headers 5, 5, 5 and then 6 gather three ints, and the 6 is left for
                            // the outer loop.
                            do { tmp14Items.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(field));
                        }
                    // Old and new values are concatenated. With 3 ints already in content and 2
                    // read now, oldLen14 is 3 and arr14 has length 5; the old ints fill indices 0
                    // to 2 and the new ones 3 and 4. A field 5 split up by other fields therefore
                    // still ends up in stream order.
                    int oldLen14 = tmp14Value is null ? 0 : tmp14Value.Length;
                    var arr14 = new int[oldLen14 + tmp14Items.Count];
                    if (oldLen14 != 0) tmp14Value.CopyTo(arr14, 0); 
                        tmp14Items.CopyTo(arr14, oldLen14); 
                    if(arr14 != null)
                        instance.content = arr14;
                }
                break;
            case 6:
                {
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.TableDTO(), source);
                        // custom_attributes is read only in the unpacked form, one
                        // length-delimited string per field 6 header, which is the form protobuf
                        // repeated strings always take.
                        var tmp15Value = instance.custom_attributes;
                        global::System.Collections.Generic.List<string> tmp15Items = new();
                        field = source.FieldNumber; 
                        do { tmp15Items.Add(source.ReadString()); } while (source.TryReadFieldHeader(field));
                        // This uses the same concatenation as content: an existing array of 1 plus
                        // 2 new strings gives an array of 3 with the old entry first.
                        int oldLen15 = tmp15Value is null ? 0 : tmp15Value.Length;
                        var arr15 = new string[oldLen15 + tmp15Items.Count];
                        if (oldLen15 != 0) tmp15Value.CopyTo(arr15, 0);
                        tmp15Items.CopyTo(arr15, oldLen15); 
                        if(arr15 != null)
                            instance.custom_attributes = arr15;
                }
                break;
            default:
                if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.TableDTO(), source);
                source.SkipField(); 
                break;
        }
        // A table sub-message with no fields still yields a new TableDTO.
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new PParamDTO.TableDTO(), source); 
        return instance; 
    } 
    /// <summary>
    /// This writes a bare ValueType, used when the enum is serialized as the root value. Unlike the
    /// member fields, VT_None is written explicitly as 0 here, under field 1.
    /// </summary>
    private static void Write(PParamDTO.ValueType instance, global::ProtoBuf.ProtoWriter writer) 
    { 
        var chosen = instance; 
        // Field 1 as Variant gives the tag byte 8, and the table number follows. For example,
        // VT_Id is written as the bytes 8 then 2.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (chosen)
        {
            case global::PParamDTO.ValueType.VT_None:
                ProtoBuf.ProtoWriter.WriteInt32(0,writer);
                break;
            case global::PParamDTO.ValueType.VT_Any:
                ProtoBuf.ProtoWriter.WriteInt32(1,writer);
                break;
            case global::PParamDTO.ValueType.VT_Id:
                ProtoBuf.ProtoWriter.WriteInt32(2,writer);
                break;
            case global::PParamDTO.ValueType.VT_Int:
                ProtoBuf.ProtoWriter.WriteInt32(3,writer);
                break;
            case global::PParamDTO.ValueType.VT_FixedPont:
                ProtoBuf.ProtoWriter.WriteInt32(4,writer);
                break;
            case global::PParamDTO.ValueType.VT_Resource1:
                ProtoBuf.ProtoWriter.WriteInt32(11,writer);
                break;
            case global::PParamDTO.ValueType.VT_Resource2:
                ProtoBuf.ProtoWriter.WriteInt32(12,writer);
                break;
            case global::PParamDTO.ValueType.VT_Resource3:
                ProtoBuf.ProtoWriter.WriteInt32(13,writer);
                break;
            case global::PParamDTO.ValueType.VT_Resource4:
                ProtoBuf.ProtoWriter.WriteInt32(14,writer);
                break;
            case global::PParamDTO.ValueType.VT_Resource5:
                ProtoBuf.ProtoWriter.WriteInt32(15,writer);
                break;
            case global::PParamDTO.ValueType.VT_Resource6:
                ProtoBuf.ProtoWriter.WriteInt32(16,writer);
                break;
            case global::PParamDTO.ValueType.VT_Resource7:
                ProtoBuf.ProtoWriter.WriteInt32(17,writer);
                break;
            case global::PParamDTO.ValueType.VT_Resource8:
                ProtoBuf.ProtoWriter.WriteInt32(18,writer);
                break;
            case global::PParamDTO.ValueType.VT_Resource9:
                ProtoBuf.ProtoWriter.WriteInt32(19,writer);
                break;
            case global::PParamDTO.ValueType.VT_Resource10:
                ProtoBuf.ProtoWriter.WriteInt32(20,writer);
                break;
            case global::PParamDTO.ValueType.VT_Enum:
                ProtoBuf.ProtoWriter.WriteInt32(99,writer);
                break;
            // A value outside the table reaches ThrowEnumException after the field 1 header has
            // already been written.
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, chosen);
                break; 
        } 
    } 
    /// <summary>
    /// Maps a single Int32 from source back to a ValueType through the inverse table. The instance
    /// argument is not consulted, so the result depends only on what is read. No field header is
    /// read here, so source must already sit at the varint.
    /// </summary>
    private static PParamDTO.ValueType Read(PParamDTO.ValueType instance, global::ProtoBuf.ProtoReader source) 
    { 
        PParamDTO.ValueType chosen;
        var ctx_1 = source.ReadInt32();
        switch (ctx_1)
        {
            case 0:
                chosen = global::PParamDTO.ValueType.VT_None;
                break;
            case 1:
                chosen = global::PParamDTO.ValueType.VT_Any;
                break;
            case 2:
                chosen = global::PParamDTO.ValueType.VT_Id;
                break;
            case 3:
                chosen = global::PParamDTO.ValueType.VT_Int;
                break;
            case 4:
                chosen = global::PParamDTO.ValueType.VT_FixedPont;
                break;
            case 11:
                chosen = global::PParamDTO.ValueType.VT_Resource1;
                break;
            case 12:
                chosen = global::PParamDTO.ValueType.VT_Resource2;
                break;
            case 13:
                chosen = global::PParamDTO.ValueType.VT_Resource3;
                break;
            case 14:
                chosen = global::PParamDTO.ValueType.VT_Resource4;
                break;
            case 15:
                chosen = global::PParamDTO.ValueType.VT_Resource5;
                break;
            case 16:
                chosen = global::PParamDTO.ValueType.VT_Resource6;
                break;
            case 17:
                chosen = global::PParamDTO.ValueType.VT_Resource7;
                break;
            case 18:
                chosen = global::PParamDTO.ValueType.VT_Resource8;
                break;
            case 19:
                chosen = global::PParamDTO.ValueType.VT_Resource9;
                break;
            case 20:
                chosen = global::PParamDTO.ValueType.VT_Resource10;
                break;
            case 99:
                chosen = global::PParamDTO.ValueType.VT_Enum;
                break;
            // An unlisted number such as 50 goes to ThrowEnumException. Assigning default
            // afterwards keeps chosen definitely assigned in C#.
            default:
                source.ThrowEnumException(typeof(PParamDTO.ValueType), ctx_1); 
                chosen = default;
                break;
        } 
        return chosen; 
    } 
    /// <summary>
    /// Maps a Type to its index in knownTypes, so TableDTO gives 7 and ValueType gives 8. A type
    /// not listed gives -1, which is what IList.IndexOf returns for a missing item.
    /// </summary>
    protected override int GetKeyImpl(System.Type type)
        => ((System.Collections.IList)knownTypes).IndexOf(type); 
    /// <summary>
    /// The order of this array defines the keys 0 to 8 used by Serialize and Deserialize. Inserting
    /// or reordering a type here needs the same change in both switches, or values are cast to the
    /// wrong type.
    /// </summary>
    private static readonly System.Type[] knownTypes = new System.Type[] { typeof(global::PParamDTO.ConstDTO), typeof(global::PParamDTO.EnumDTO), typeof(global::PParamDTO.EnumeratorDTO), typeof(global::PParamDTO.FieldDTO), typeof(global::PParamDTO.HeaderDTO), typeof(global::PParamDTO.PParamData), typeof(global::PParamDTO.ResourceDTO), typeof(global::PParamDTO.TableDTO), typeof(global::PParamDTO.ValueType) }; 
    /// <summary>
    /// Sends value to the Write overload for its key. The cast throws InvalidCastException when
    /// value is not of that key's type, and a key outside 0 to 8 falls through the switch and
    /// writes nothing.
    /// </summary>
    protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest)            
    { 
        switch (key) 
        { 
            case 0: Write((global::PParamDTO.ConstDTO)value, dest); break; 
            case 1: Write((global::PParamDTO.EnumDTO)value, dest); break; 
            case 2: Write((global::PParamDTO.EnumeratorDTO)value, dest); break; 
            case 3: Write((global::PParamDTO.FieldDTO)value, dest); break; 
            case 4: Write((global::PParamDTO.HeaderDTO)value, dest); break; 
            case 5: Write((global::PParamDTO.PParamData)value, dest); break; 
            case 6: Write((global::PParamDTO.ResourceDTO)value, dest); break; 
            case 7: Write((global::PParamDTO.TableDTO)value, dest); break; 
            case 8: Write((PParamDTO.ValueType)value, dest); break; 
        } 
    } 
    /// <summary>
    /// Sends the read to the Read overload for key. value is passed as the object to merge into, or
    /// null when a new one should be created.
    /// </summary>
    protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)            
    { 
        // ValueType is a value type, so a null value cannot be unboxed to it; default(ValueType)
        // is passed instead, which that reader does not look at anyway. An unknown key returns
        // null.
        return key switch 
        { 
            0 => Read((global::PParamDTO.ConstDTO?)value, source), 
            1 => Read((global::PParamDTO.EnumDTO?)value, source), 
            2 => Read((global::PParamDTO.EnumeratorDTO?)value, source), 
            3 => Read((global::PParamDTO.FieldDTO?)value, source), 
            4 => Read((global::PParamDTO.HeaderDTO?)value, source), 
            5 => Read((global::PParamDTO.PParamData?)value, source), 
            6 => Read((global::PParamDTO.ResourceDTO?)value, source), 
            7 => Read((global::PParamDTO.TableDTO?)value, source), 
            8 => value is null
                ? Read(default(PParamDTO.ValueType), source)
                : Read((global::PParamDTO.ValueType)value, source), 
            _ => null!, 
        }; 
    } 
} 
