/*
 * Static checks that turn bad arguments, model-binding failures and malformed email addresses into
 * Error results, and return Error.Successful (or SuccessWithData) when the input passes. Callers
 * test the returned Error instead of catching exceptions; only IsValidEmail catches internally.
 * IsNotNullAndOfType hands string values on to ValidateForSQLInjection.
 */
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.ModelBinding;
using Landevo.Platform.Objects;

namespace Landevo.Platform
{
	public class ValidationHelper
	{
		public static Error IsNotNullAndOfType(Type typeExpected, string strParameter, Object obj, bool bCheckSQLInjection = true)
		{
			if (obj == null)
				return new Error(ErrorCode.NullValueNotAllowed, strParameter);

			Type typeProvided = obj.GetType();
			// IsAssignableFrom also accepts subclasses and implementations, so an expected type of
			// typeof(object) lets any non-null value through.
			if (typeExpected.IsAssignableFrom(typeProvided) == false)
			{
				var jsonObject = new JsonObject();
				jsonObject["Parameter"] = strParameter;
				jsonObject["ProvidedType"] = obj.GetType().FullName;
				jsonObject["ExpectedType"] = typeExpected.FullName;
				return Error.MergedError(ErrorCode.MismatchTypeError, jsonObject);
			}

			string strDataProvided;

			// Only strings are checked further: a blank string counts as null, and a value of any
			// other type passes once its type matches.
			if (typeExpected == typeof(string))
			{
				strDataProvided = (string)obj;

				if (String.IsNullOrWhiteSpace(strDataProvided))
					return new Error(ErrorCode.NullValueNotAllowed, strParameter);

				// The quote check becomes the final result, so a string that passes it returns
				// Error.Successful from ValidateForSQLInjection.
				if (bCheckSQLInjection == true)
					return ValidateForSQLInjection(strParameter, strDataProvided);
			}
			return Error.Successful;
		}
		public static Error ValidateForSQLInjection(string strParameter, string strValue)
		{
			// A single or double quote anywhere in the value fails the check, so "O'Brien" yields
			// an SQLInjection error naming the parameter.
			bool bFound = Regex.IsMatch(strValue, @"[""']+");
			if (bFound == true)
			{
				var jsonObject = new JsonObject();
				jsonObject["Parameter"] = strParameter;
				return Error.MergedError(ErrorCode.SQLInjection, jsonObject);
			}
			return Error.Successful;
		}
		public static bool IsValidId(string strId)
		{
			// Only the length is checked, so any 18-character string that is not all whitespace
			// passes.
			if (!String.IsNullOrWhiteSpace(strId)
				&& strId.Length == 18)
				return true;

			return false;
		}

		public static bool IsValidPrefix(string strId)
		{
			if (!String.IsNullOrWhiteSpace(strId)
				&& strId.Length == 4)
				return true;

			return false;
		}
		public static Error ValidateModelState(ModelStateDictionary modelState)
		{
			// Check the body
			Error errRet;
			// Only the first error under the first key that has one is reported, and an exception
			// message is preferred over ErrorMessage; the generic message below covers an invalid
			// state with no errors listed.
			if (modelState.IsValid == false)
			{
				foreach (string key in modelState.Keys)
				{
					foreach (var m in modelState[key].Errors)
					{
						if (m.Exception != null)
							errRet = new Error(ErrorCode.Exception, new[] { key }, m.Exception.Message);
						else
							errRet = new Error(ErrorCode.Exception, new[] { key }, m.ErrorMessage);
						return errRet;
					}
				}
				return new Error(ErrorCode.Exception, "Unknown error parsing body");
			}
			return Error.Successful;
		}

		public static Error IsValidEmail(string strIn)
		{
			if (String.IsNullOrEmpty(strIn))
				return new Error(ErrorCode.MissingRequiredFields, "EmailAddress");

			try
			{
				// The \A and \Z anchors make the whole input match, and IgnoreCase admits
				// upper-case letters; on a match the address is returned as the result's data.
				if (Regex.IsMatch(strIn, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase))
				{
					return Error.SuccessWithData(strIn);
				}
				return new Error(ErrorCode.InvalidEmailAddress);
			}
			catch (Exception ex)
			{
				return new Error(ex);
			}

		}
	}
}
