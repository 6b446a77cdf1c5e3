/*
 * Tests two PowerPoint pane helpers. One converts PowerPoint's PpViewType to the add-in's
 * PresentationViewType and back through its integer Tag. The other is EnsureGetService, which
 * resolves a view model's service from a Splat resolver. Undefined numeric values fail with
 * InvalidCastException in both directions.
 */
using System;
using PerfectIt.PowerPoint.DataTypes;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.ViewModels.Helpers;
using Splat;
using Xunit;
using PpViewType = Microsoft.Office.Interop.PowerPoint.PpViewType;

namespace PerfectIt.Tests.PowerPoint
{
    public class PowerPointPaneTests
    {
        // The pane reports PowerPoint's view to the start page, which is in master mode for master views.
        [Fact]
        public void ViewTypes_ConvertFromPowerPointAndBackFromTheirTag()
        {
            // Slide master converts to a value flagged as master and not as slide.
            var master = PpViewType.ppViewSlideMaster.ConvertToDataType();
            Assert.True(master.IsSlideMaster);
            Assert.False(master.IsSlide);
            Assert.True(master.IsSlideMasterViewType());
            Assert.False(PpViewType.ppViewNormal.ConvertToDataType().IsSlideMasterViewType());
            // Compared by value, and ordered so that ViewSlide comes before ViewSlideMaster.
            Assert.Equal(PresentationViewTypeCon.ViewSlideMaster(), master);
            Assert.NotEqual(PresentationViewTypeCon.ViewSlide(), master);
            Assert.True(PresentationViewTypeCon.ViewSlide() < master);
            // Casting the Tag back gives an equal view type.
            Assert.Equal(master, (PresentationViewType)master.Tag);
            // 99 is not a defined value for either type.
            Assert.Throws<InvalidCastException>(() => (PresentationViewType)99);
            Assert.Throws<InvalidCastException>(() => ((PpViewType)99).ConvertToDataType());
        }

        // The view models take a passed service first, else the one registered in Splat, else fail.
        [Fact]
        public void EnsureGetService_PrefersInjectedThenRegisteredElseThrows()
        {
            // A local resolver with nothing registered, kept apart from the global Locator.
            var resolver = new ModernDependencyResolver();
            // No injected service and no registration, so it throws.
            Assert.Throws<InvalidOperationException>(() => resolver.EnsureGetService<IComparable>(null));
            resolver.RegisterConstant<IComparable>("registered");
            Assert.Equal("registered", resolver.EnsureGetService<IComparable>(null));
            // A non-null injected service wins over the registered one.
            Assert.Equal("injected", resolver.EnsureGetService<IComparable>("injected"));
        }
    }
}
