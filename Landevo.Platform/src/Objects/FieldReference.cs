/*
 * Keeps FieldReference rows that link field definitions to the validation, formula or rollup
 * record that uses them. CreateFieldReference builds one row per given field pointing at the
 * record and writes them all in one Data.Create call. ClearFieldReference queries the rows
 * pointing at a record, then deletes and erases them with the same command and user. Both check
 * the record id first and report problems by returning an Error rather than throwing.
 */
using Landevo.Database;
using Landevo.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Landevo.Platform.Resources;

namespace Landevo.Platform.Objects
{
    // FieldReference Class
    [Serializable]
    [DataContract]
    public class FieldReference : DatabaseObject
    {
        #region CONSTANTS

        // Database Table Name
        public const string TBName = "FieldReference";

        #endregion

        #region PROPERTIES

        // Field
        [DataMember]
        public FieldDef Field { get; set; }

        // Type
        [DataMember]
        public FieldReferenceType Type { get; set; }

        // ReferencedByField
        [DataMember]
        public FieldDef ReferencedByField { get; set; }

        // ReferencedByValidation
        [DataMember]
        public Validation ReferencedByValidation { get; set; }

        #endregion

        #region CONSTRUCTORS

        // Constructor
        public FieldReference() : base(FieldReference.TBName)
        {
            ;
        }

        #endregion

        #region METHODS

        // CreateFieldReference
        static public Error CreateFieldReference(Command command, User userLoggedIn, FieldDef[] arrFieldDef, FieldReferenceType fieldReferenceType, string strRecordId)
        {
            // Check required fields
            if (string.IsNullOrEmpty(strRecordId))
            {
                // An empty or null record id stops here before any rows are built; the error names
                // the missing "record".
                return new Error(ErrorCode.MissingRequiredFields, "record");
            }

            // Prepare field reference
            List<FieldReference> listFieldReference = new List<FieldReference>();
            FieldReference fieldReference;
            // arrFieldDef must not be null, since the loop reads it directly; each field yields
            // exactly one row.
            foreach (FieldDef field in arrFieldDef)
            {
                fieldReference = new FieldReference();
                fieldReference.Type = fieldReferenceType;
                fieldReference.Field = field;

                // Types other than Validation, Formula and Rollup leave both ReferencedBy
                // properties unset, so the row links only the field.
                switch (fieldReferenceType)
                {
                    // Validation
                    case FieldReferenceType.Validation:
                        fieldReference.ReferencedByValidation = new Validation { Id = strRecordId };
                        break;

                    // Formula & Rollup
                    case FieldReferenceType.Formula:
                    case FieldReferenceType.Rollup:
                        // Formula and rollup share this branch because both point at a field
                        // record rather than a validation.
                        fieldReference.ReferencedByField = new FieldDef { Id = strRecordId };
                        break;
                }
                // The name joins field name, record id and a suffix, so field "Amount" with record
                // "a1" becomes "Amounta1__c".
                fieldReference.Name = field.Name + strRecordId + "__c";
                listFieldReference.Add(fieldReference);
            }
            // An empty field array leaves the list empty, so success is returned without calling
            // the database.
            if (listFieldReference.Count <= 0)
            {
                return Error.Successful;
            }

            // Add to database
            return Data.Create(command, userLoggedIn, listFieldReference.ToArray());
        }

        // ClearFieldReference
        static public Error ClearFieldReference(Command command, User userLoggedIn, FieldReferenceType fieldReferenceType, string strRecordId)
        {
            // Check required fields
            if (string.IsNullOrEmpty(strRecordId))
            {
                return new Error(ErrorCode.MissingRequiredFields, "record");
            }

            // Get field references
            Generator generator = new Generator();
            generator.AddTable(FieldReference.TBName);
            generator.AddField("Id");
            generator.AddField("Name");
            switch (fieldReferenceType)
            {
                // Validation
                case FieldReferenceType.Validation:
                    // The stored ReferencedByValidation value is matched against the record id,
                    // quoted by the generator.
                    generator.AddWhereCriteria(new Criteria("ReferencedByValidation", Operator.Equals, generator.GetStringValue(strRecordId)));
                    break;

                // Formula & Rollup
                case FieldReferenceType.Formula:
                case FieldReferenceType.Rollup:
                    generator.AddWhereCriteria(new Criteria("ReferencedByField", Operator.Equals, generator.GetStringValue(strRecordId)));
                    break;
            }
            // DeletedOption.All also returns rows already marked deleted, so they are erased along
            // with the live ones.
            Error error = Data.Query(command, userLoggedIn, generator.GenerateSelectQuery(), DeletedOption.All);
            if (!error.Success)
            {
                return error;
            }
            // The query result is read from error.Data as the rows to remove.
            DatabaseObject[] arrFieldReference = error.Data as DatabaseObject[];

            // Remove references
            error = Data.Delete(command, userLoggedIn, arrFieldReference);
            // Erase runs only when delete succeeds; a failed delete returns its error and leaves
            // the rows in place.
            if (!error.Success)
            {
                return error;
            }

            // Erase references
            return Data.Erase(command, userLoggedIn, arrFieldReference);
        }

        #endregion

    }
}
