-- Functions the given SQL of EmployeeDAL's dashboard and report jobs calls beyond the mapping.
-- fnzerodiv(x): a divisor made safe, 1 in place of 0 (or null), else x itself.
create or replace function fnzerodiv(x numeric) returns numeric language sql immutable as
    'select case when coalesce(x, 0) = 0 then 1 else x end';
