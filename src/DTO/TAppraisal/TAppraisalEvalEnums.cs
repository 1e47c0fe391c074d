namespace Evrenia.PayrollDAL.DTO.TAppraisal
{
    /// <summary>
    /// Review state of an appraisal evaluation (TAPPRAISALEVAL.EVALSTATUS). A new evaluation starts
    /// UnReviewed, status 0, the one a plan can still be deleted with.
    /// </summary>
    public enum TAppraisalEvalReviewStatus
    {
        UnReviewed = 0
    }

    /// <summary>
    /// Event types posted when an evaluation's status is set: EVALSTATUS 4 raises
    /// EvaluationRejected and 5 raises Evaluated, so each takes the number of its status.
    /// </summary>
    public enum AppraisalEvaluation
    {
        EvaluationRejected = 4,
        Evaluated = 5
    }
}
