/*
 * Adapts the SDK's IFacebookCallback interface to three settable delegates, so login handling can
 * be written as lambdas. A handler that is left null makes its event a silent no-op.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Lang;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;

namespace BrasaVel.Facebook
{
    internal class FacebookCallback<TResult> : Java.Lang.Object, IFacebookCallback where TResult : Java.Lang.Object
    {
        public Action HandleCancel { get; set; }

        public Action<FacebookException> HandleError { get; set; }

        public Action<TResult> HandleSuccess { get; set; }

        public void OnCancel()
        {
            var c = HandleCancel;
            if (c != null)
                c();
        }

        public void OnError(FacebookException error)
        {
            var c = HandleError;
            if (c != null)
                c(error);
        }

        /// <summary>
        /// The untyped Java result is converted to TResult with JavaCast before it reaches
        /// HandleSuccess.
        /// </summary>
        public void OnSuccess(Java.Lang.Object result)
        {
            var c = HandleSuccess;
            if (c != null)
                c(result.JavaCast<TResult>());
        }
    }
}
