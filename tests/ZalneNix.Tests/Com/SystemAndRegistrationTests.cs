using System;
using System.IO;
using Android.App;
using Android.Runtime;
using Com.Evsanix.Parser;
using Evsanix.BaseSys;
using EvsanixBarcodePicker.Android.Recognition;
using Stubs;
using Xunit;

namespace ZalneNix.Tests.Com
{
    [CollectionDefinition("Com device display", DisableParallelization = true)]
    public class DeviceDisplayCollection
    {
    }

    [Collection("Com device display")]
    public class SystemAndRegistrationTests
    {
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void GivesTheFreeSpaceOfAFoldersDriveInBytesKbMbGb(int unit)
        {
            var folder = new Java.IO.File(Directory.GetCurrentDirectory());
            var free = new DriveInfo(Directory.GetCurrentDirectory()).AvailableFreeSpace;

            var value = unit == 0 ? SbSystemUtils.GetAvailableSpaceInBytes(folder) : unit == 1 ? SbSystemUtils.GetAvailableSpaceInKB(folder)
                : unit == 2 ? SbSystemUtils.GetAvailableSpaceInMB(folder) : SbSystemUtils.GetAvailableSpaceInGB(folder);

            Assert.InRange(value, (free - (64L << 20)) >> (10 * unit), (free + (64L << 20)) >> (10 * unit));
            Assert.Equal(0, SbSystemUtils.GetAvailableSpaceInBytes(new Java.IO.File(Path.Combine(folder.Path, "no-such-folder"))));
        }

        [Theory]
        [InlineData(0, 1080, 1920, false)]
        [InlineData(1, 1920, 1080, true)]
        public void GivesTheDisplayFiguresAsTheDeviceIsTurned(int rotation, int width, int height, bool landscape)
        {
            var context = new Application();
            Device.DisplayRotation = rotation;
            try {
                var size = SbSystemUtils.GetDisplaySize(context);

                Assert.Equal((width, height), (size.X, size.Y));
                Assert.Equal(landscape, SbSystemUtils.IsDisplayLandscape(context));
                Assert.Equal(rotation, SbSystemUtils.GetDisplayRotation(context));
                Assert.Equal(1, SbSystemUtils.GetDeviceDefaultOrientation(context)); // portrait, whatever the rotation
                Assert.Equal(144, SbSystemUtils.PxFromDp(context, 48));
            } finally {
                Device.DisplayRotation = 0;
            }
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
            return Java.Lang.Object.GetObject<Java.Lang.Object>(handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
