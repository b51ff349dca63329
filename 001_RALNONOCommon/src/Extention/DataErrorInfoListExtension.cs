/*
 * Splits a sequence of validatable entities into valid and invalid ones. Each invalid entity adds
 * one ErrorData to the caller's ServiceResponse, carrying the message, the entity's
 * assembly-qualified type name and its UID. The list returned holds only the entities that passed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Interfaces.Core;

namespace RALNONO.Common.Extention
{
	public static class DataErrorInfoListExtension
	{
		/// <summary>
		/// Validates the specified list and fills the serviceResponse with errors
		/// </summary>
		/// <typeparam name="TEntity">The type of the collection item.</typeparam>
		/// <param name="self">The list to validate.</param>
		/// <param name="serviceResponse">The service response to fill.</param>
		/// <returns>List of valid entities</returns>
		public static List<TEntity> Validate<TEntity>(this IEnumerable<TEntity> self, ServiceResponse serviceResponse)
			where TEntity : IDataErrorInfo, IEntity
		{
			var listToReturn = new List<TEntity>();

			self.ForEach(e =>
			{
				{
					// Code validation runs first. A non-empty message records an error and returns
					// from the lambda for this entity only, so its IDataErrorInfo.Error is never
					// read and it is left out of the result.
					if (e as ICodeValidateable != null)
					{
						var validationResult = (e as ICodeValidateable).IsValid();
						if (!string.IsNullOrEmpty(validationResult))
						{
							serviceResponse.Add(new ErrorData { Message = validationResult, SenderType = e.GetType().AssemblyQualifiedName, SenderUid = e.GetUID() });
							return;
						}
					}
				}

				var error = e.Error;
				if (!string.IsNullOrEmpty(error))
				{
					string[] errorParams = null;
					// Named entities pass their Name as the only error parameter. Other entities
					// leave ErrorParams null.
					if (e is IEntityWithName)
					{
						errorParams = new[] {(e as IEntityWithName).Name};
					}

					serviceResponse.Add(new ErrorData { Message = error, ErrorParams = errorParams, SenderType = e.GetType().AssemblyQualifiedName, SenderUid = e.GetUID() });
				}
				else
				{
					listToReturn.Add(e);
				}
			});

			return listToReturn;
		}

		/// <summary>
		/// Only checks IDataErrorInfo.Error and ignores ICodeValidateable. An empty sequence gives
		/// true.
		/// </summary>
		public static bool Validate<TEntity>(this IEnumerable<TEntity> self)
			where TEntity : IDataErrorInfo, IEntity
		{
			return self.All(e => string.IsNullOrEmpty(e.Error));
		}
	}
}
