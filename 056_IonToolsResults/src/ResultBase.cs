/*
 * Results gather reasons, which are errors and warnings, and count as failed exactly when at least
 * one reason is an Error. The generic base takes the concrete result type as TResult, so every
 * With* call returns that type and chains can go on. Result offers the Ok and Fail factories, and
 * Result<TValue> adds a value plus implicit conversions that carry the reasons across but not the
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ion.Tools.Results
{
    /// <summary>
    /// Reasons shared by <see cref="Result"/> and <see cref="Result{TValue}"/>; a result fails as soon as it holds an error.
    /// The With* methods change this result and return it, so they can be chained.
    /// </summary>
    public abstract class ResultBase<TResult> where TResult : ResultBase<TResult>
    {
        public List<Reason> Reasons { get; } = new List<Reason>();

        /// <summary>
        /// Builds a new list on every call, so adding to it does not change Reasons; use WithError
        /// for that.
        /// </summary>
        public List<Error> Errors => Reasons.OfType<Error>().ToList();

        public List<Warning> Warnings => Reasons.OfType<Warning>().ToList();

        /// <summary>
        /// An empty Reasons list counts as success, and a result holding only warnings succeeds
        /// too.
        /// </summary>
        public bool IsFailed => Reasons.OfType<Error>().Any();

        public bool IsSuccess => !IsFailed;

        public TResult WithReason(Reason reason)
        {
            Reasons.Add(reason);
            // The cast holds because each subclass passes itself as TResult.
            return (TResult)this;
        }

        public TResult WithReasons(IEnumerable<Reason> reasons)
        {
            // The same reason objects are added, not copies, so both results then share them.
            Reasons.AddRange(reasons);
            return (TResult)this;
        }

        public TResult WithError(Error error) => WithReason(error);

        public TResult WithWarning<TWarning>() where TWarning : Warning, new() => WithReason(new TWarning());

        public bool HasError(Func<Error, bool> predicate) => Reasons.OfType<Error>().Any(predicate);

        /// <summary>
        /// OfType also matches subclasses, so HasError&lt;Error&gt;() is true for any error.
        /// </summary>
        public bool HasError<TError>() where TError : Error => Reasons.OfType<TError>().Any();

        public bool HasWarning<TWarning>() where TWarning : Warning => Reasons.OfType<TWarning>().Any();

        public bool HasWarning(Func<Warning, bool> predicate) => Reasons.OfType<Warning>().Any(predicate);

        public override string ToString()
        {
            // For example, Fail(new Error.DownloadFailed()) prints "Failed: DownloadFailed:
            // Download failed", while a result with no reasons prints "Success: ".
            return $"{(IsSuccess ? "Success" : "Failed")}: {string.Join("; ", Reasons)}";
        }
    }

    public class Result : ResultBase<Result>
    {
        public static Result Ok() => new Result();

        public static Result<TValue> Ok<TValue>(TValue value) => new Result<TValue>().WithValue(value);

        public static Result Fail() => Fail(-1);

        /// <summary>
        /// The error has an empty message but still makes the result fail.
        /// </summary>
        public static Result Fail(int status) => Fail(new Error(string.Empty, status));

        public static Result Fail(string message, int status = -1) => Fail(new Error(message, status));

        public static Result Fail(Error error) => new Result().WithError(error);

        public static Result<TValue> Fail<TValue>(string message, int status = -1) => Fail<TValue>(new Error(message, status));

        public static Result<TValue> Fail<TValue>(Error error) => new Result<TValue>().WithError(error);

        /// <summary>
        /// Carries the reasons of another result over to a result of another value type.
        /// </summary>
        public static Result<TValue> Fail<TValue>(Result result) => new Result<TValue>().WithReasons(result.Reasons);
    }

    public class Result<TValue> : ResultBase<Result<TValue>>
    {
        public TValue Value { get; private set; }

        public Result<TValue> WithValue(TValue value)
        {
            Value = value;
            return this;
        }

        /// <summary>
        /// The value is dropped; only the reasons move over.
        /// </summary>
        public static implicit operator Result(Result<TValue> result) => new Result().WithReasons(result.Reasons);

        /// <summary>
        /// Value stays at default(TValue) in the new result.
        /// </summary>
        public static implicit operator Result<TValue>(Result result) => new Result<TValue>().WithReasons(result.Reasons);
    }
}
