/*
 * Checks the container exceptions' messages. Each code of the meta exception has its own fixed
 * Russian text, and the not-zip exception keeps its fixed text even when given an inner exception.
 */
using Jalmevo.WELTERIX.Container.Exceptions;
using Xunit;

namespace Welterix.Tests
{
    public class ContainerTests
    {
        [Fact]
        public void MetaExceptionTellsEachCode()
        {
            Assert.Equal("В контейнере отсутствует файл meta.xml",
                new BuildContainerMetaException(BuildContainerMetaException.ExceptionCode.MissingMeta).Message);
            var e = new BuildContainerMetaException(BuildContainerMetaException.ExceptionCode.CardReferenceMissing);
            Assert.Equal("В meta.xml отсутствует ссылка на card.xml", e.Message);
            // Catching ContainerException is expected to catch the meta exception as well.
            Assert.IsAssignableFrom<ContainerException>(e);
        }

        [Fact]
        public void NotZipExceptionTakesResourceMessage()
        {
            Assert.Equal("Контейнер не является zip-архивом", new BuildContainerNotZipException().Message);
            Assert.Equal("Контейнер не является zip-архивом", new BuildContainerNotZipException(new System.Exception("x")).Message);
        }
    }
}
