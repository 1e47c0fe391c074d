using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.PayrollDAL.CustomeCode.Applicant;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class ApplicantDALTests
    {
        [Fact]
        public void GetSelectListApplicantRefusesTypesOtherThanAllAndNotInSelection()
        {
            var dal = new ApplicantDAL();
            Assert.Throws<MethodNotAllowedException>(() => dal.GetSelectListApplicant(Caller.Criteria(("Type", 1)), Caller.Login()));
        }
    }
}
