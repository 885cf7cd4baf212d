/*
 * Rejects options with a blank EndPoint or a TransferBufferSize of zero or less, reporting only
 * the first failure found. The name argument is ignored, so every named options instance gets the
 * same checks.
 */
using Microsoft.Extensions.Options;
using System.Net;

namespace Ion.Tools.Updates
{
    internal sealed class UpdatesRepositoryOptionsValidator : IValidateOptions<UpdatesRepositoryOptions>
    {
        public ValidateOptionsResult Validate(string name, UpdatesRepositoryOptions repositoryOptions)
        {
            if (string.IsNullOrWhiteSpace(repositoryOptions.EndPoint))
            {
                return ValidateOptionsResult.Fail($"{nameof(UpdatesRepositoryOptions.EndPoint)} cannot be null or empty");
            }

            if (repositoryOptions.TransferBufferSize <= 0)
            {
                return ValidateOptionsResult.Fail($"{nameof(UpdatesRepositoryOptions.TransferBufferSize)} must be greater than 0");
            }

            return ValidateOptionsResult.Success;
        }
    }
}
