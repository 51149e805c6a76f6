/*
 * Checks the SbSystemUtils figures for free space and the display. It also checks how Java objects
 * created through raw JNI calls come back as managed wrappers. Wrap finds a class, looks up its
 * constructor by JNI signature, creates the instance and passes the local reference to GetObject,
 * which picks the wrapper type.
 */
using System;
using System.IO;
using Android.App;
using Android.Runtime;
using Com.Evsanix.Parser;
using Evsanix.BaseSys;
using EvsanixBarcodePicker.Android.Recognition;
using Xunit;

namespace ZalneNix.Tests.Com
{
    public class SystemAndRegistrationTests
    {
        [Fact]
        public void GivesTheDevicesFreeSpaceAndDisplayFigures()
        {
            var folder = new Java.IO.File(Directory.GetCurrentDirectory());
            var free = new DriveInfo(Directory.GetCurrentDirectory()).AvailableFreeSpace;
            var context = new Application();

            // The bounds are the drive's free bytes plus or minus 64 MiB, shifted right by 20 into
            // whole MB. Free space that changes while the test runs still passes.
            Assert.InRange(SbSystemUtils.GetAvailableSpaceInMB(folder), (free - (64L << 20)) >> 20, (free + (64L << 20)) >> 20);
            var size = SbSystemUtils.GetDisplaySize(context);
            // The context reports a 1080 by 1920 portrait display. 48 dp becomes 144 px, a factor
            // of 3.
            Assert.Equal((1080, 1920), (size.X, size.Y));
            Assert.False(SbSystemUtils.IsDisplayLandscape(context));
            Assert.Equal(144, SbSystemUtils.PxFromDp(context, 48));
        }

        [Fact]
        public void WrapsJavaObjectsAsTheTypesTheirJavaClassesAreRegisteredFor()
        {
            var context = new RecognitionContext(new Application());

            // A Java object reaches managed code by its handle; GetObject finds the managed type through the
            // binding's __TypeRegistrations: its own class, else its superclass (Parser -> NativeHandle), else
            // the type asked for (com/evsanix/parser is not a registered package); a peer is found again.
            Assert.IsType<RecognitionContext>(Wrap("com/evsanix/recognition/RecognitionContext", "(Landroid/content/Context;)V", new JValue(new Application())));
            Assert.IsType<NativeHandle>(Wrap("com/evsanix/parser/Parser", "(Lcom/evsanix/recognition/RecognitionContext;I)V", new JValue(context), new JValue(DataFormat.Hibc)));
            Assert.False(Wrap("com/evsanix/parser/DataFormat", "()V") is DataFormat);
            Assert.Same(context, Java.Lang.Object.GetObject<Java.Lang.Object>(context.Handle, JniHandleOwnership.DoNotTransfer));
        }

        static Java.Lang.Object Wrap(string javaClass, string signature, params JValue[] args)
        {
            var klass = IntPtr.Zero;
            JNIEnv.FindClass(javaClass, ref klass);
            var ctor = JNIEnv.GetMethodID(klass, "<init>", signature);
            var handle = JNIEnv.StartCreateInstance(klass, ctor, args);
            JNIEnv.FinishCreateInstance(handle, klass, ctor, args);
            // TransferLocalRef hands the local reference over to the returned wrapper, so it is
            // not released here.
            return Java.Lang.Object.GetObject<Java.Lang.Object>(handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
