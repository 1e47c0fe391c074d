-- Stand-in for the workflow engine's (Activiti's) database, kept in the same database (see
-- FrameworkDAL/CustomCode.ActivitiWorkflow.cs): its history tables and the two functions over them that the
-- payroll DAL's SQL reads. A process instance is described by its variables (DATABASENAME, TYPE, OBJECTID,
-- DOCUMENTNUMBER ...); each approval level is a task assigned to "<database>..<user code>", in task order;
-- a level is decided by that user's Approved or Rejected comment.
create table if not exists act_hi_varinst (id_ serial primary key, proc_inst_id_ varchar(64), name_ varchar(255), text_ varchar(4000));
create table if not exists act_hi_taskinst (id_ serial primary key, proc_inst_id_ varchar(64), assignee_ varchar(255));
create table if not exists act_hi_comment (id_ serial primary key, type_ varchar(255), time_ timestamp, user_id_ varchar(255),
    proc_inst_id_ varchar(64), action_ varchar(255), message_ varchar(4000));

-- One row of each instance's process variables that the functions select on.
create or replace view act_hi_instance as
select proc_inst_id_,
       max(case when upper(name_) = 'DATABASENAME' then text_ end) as databasename,
       max(case when upper(name_) = 'TYPE' then text_ end) as type,
       max(case when upper(name_) = 'OBJECTID' then text_ end) as objectid,
       max(case when upper(name_) = 'DOCUMENTNUMBER' then text_ end) as documentnumber
from act_hi_varinst group by proc_inst_id_;

-- fnpendingapproval(user code, database, entity type, object id): every approval level of the database's
-- instances of that type ('NONE': all types), of one object (-1: all), of one user ('NONE': all users).
-- LEVELWISESTATUS is the level's decision (PENDING until taken), STATUS the instance's (REJECTED once a level
-- rejects, APPROVED once all approve); ACTIONDATEANDTIME is the decision's time, 1899-01-01 while pending.
-- The two statuses compare without regard to case, as under SQL Server's default collation ('Approved' = 'APPROVED').
do $$ begin if not exists (select 1 from pg_type where typname = 'ci_text') then create domain ci_text as text collate sqlserver_ci; end if; end $$;
drop function if exists fnpendingapproval(text, text, text, integer);
create function fnpendingapproval(p_usercode text, p_dbname text, p_type text, p_objectid integer)
returns table (proc_inst_id_ varchar, objectid varchar, documentnumber varchar, type varchar, status ci_text, levelwisestatus ci_text,
               assignee varchar, actiondateandtime timestamp, slno bigint)
language sql stable as $f$
select i.proc_inst_id_, i.objectid, i.documentnumber, i.type,
       case when bool_or(d.action_ = 'Rejected') over w then 'REJECTED'
            when bool_and(coalesce(d.action_ = 'Approved', false)) over w then 'APPROVED' else 'PENDING' end::ci_text,
       upper(coalesce(d.action_, 'PENDING'))::ci_text, t.assignee_, coalesce(d.time_, timestamp '1899-01-01'),
       row_number() over (partition by t.proc_inst_id_ order by t.id_)
from act_hi_instance i
join act_hi_taskinst t on t.proc_inst_id_ = i.proc_inst_id_
left join lateral (select c.action_, c.time_ from act_hi_comment c
                   where c.proc_inst_id_ = t.proc_inst_id_ and upper(c.user_id_) = upper(t.assignee_) and c.action_ in ('Approved', 'Rejected')
                   order by c.id_ desc limit 1) d on true
where upper(i.databasename) = upper(p_dbname)
  and (upper(p_type) = 'NONE' or upper(i.type) = upper(p_type))
  and (p_objectid = -1 or i.objectid = p_objectid::text)
  and (upper(p_usercode) = 'NONE' or upper(t.assignee_) = upper(p_dbname || '..' || p_usercode))
window w as (partition by t.proc_inst_id_)
$f$;

-- fnactivitihistory(user code, database, entity type, object id): the comments taken on those instances, numbered
-- per object in the order they were made.
create or replace function fnactivitihistory(p_usercode text, p_dbname text, p_type text, p_objectid integer)
returns table (proc_inst_id_ varchar, objectid varchar, documentnumber varchar, assignee varchar, status varchar, comment varchar,
               commenttime timestamp, slno bigint)
language sql stable as $f$
select i.proc_inst_id_, i.objectid, i.documentnumber, c.user_id_, c.action_, c.message_, c.time_,
       row_number() over (partition by i.objectid order by c.id_)
from act_hi_instance i
join act_hi_comment c on c.proc_inst_id_ = i.proc_inst_id_
where upper(i.databasename) = upper(p_dbname)
  and (upper(p_type) = 'NONE' or upper(i.type) = upper(p_type))
  and (p_objectid = -1 or i.objectid = p_objectid::text)
  and (upper(p_usercode) = 'NONE' or upper(c.user_id_) = upper(p_dbname || '..' || p_usercode))
$f$;

-- ACT_HISTORY_PIVOT: one row an instance with the entity's process variables as columns (what was sent for
-- approval, who changed it last and when, its transaction type and unit).
create or replace view act_history_pivot as
select proc_inst_id_,
       max(case when upper(name_) = 'DISPLAYVALUE' then text_ end) as displayvalue,
       max(case when upper(name_) = 'MODIFIEDBYUSERID' then text_ end)::integer as modifiedbyuserid,
       max(case when upper(name_) = 'MODIFIEDBYUSERCODE' then text_ end) as modifiedbyusercode,
       max(case when upper(name_) = 'MODIFIEDBYUSERNAME' then text_ end) as modifiedbyusername,
       max(case when upper(name_) = 'MODIFIEDONDATETIME' then text_ end)::timestamp as modifiedondatetime,
       max(case when upper(name_) = 'BIZTRANSACTIONTYPEID' then text_ end)::integer as biztransactiontypeid,
       max(case when upper(name_) = 'BIZTRANSACTIONTYPENAME' then text_ end) as biztransactiontypename,
       max(case when upper(name_) = 'WORKOUID' then text_ end)::integer as workouid
from act_hi_varinst group by proc_inst_id_;
